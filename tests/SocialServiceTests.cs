/*
 * Checks the Google Play social service: sign-in at launch, scores, ranks, achievements, showing
 * screens and sharing. Tests set up achievements and leaderboards on GooglePlayManager before
 * Game.Launch, then check its recorded requests and the connection state. A sign-in is remembered
 * and renewed on later launches until a connection fails. Sign-in callbacks at launch are counted
 * from the log.
 */
using System.Text.RegularExpressions;
using Melsatra;
using Melsatra.SocialService;
using SA.Android.App;
using SA.Android.Content;
using UnityEngine;
using Xunit;

namespace IXNETEC.Tests
{
    public class SocialServiceTests
    {
        /// <summary>
        /// Sets up two leaderboards, one already holding a 500 score, then launches without signing
        /// in.
        /// </summary>
        static ISocialService LaunchSignedOut()
        {
            Game.NewDevice();
            GooglePlayManager.Instance.AddLeaderBoard("board_net_worth").SetScore("rival", 500);
            GooglePlayManager.Instance.AddLeaderBoard("board_trades");
            Game.Launch();
            return SC.Resolve<ISocialService>();
        }

        static int SignedInCallbacks(string log, bool success)
        {
            // A bool turns into True or False in the log text, so success picks which lines are
            // counted.
            return Regex.Matches(log, "Google Play signed in: " + success).Count;
        }

        [Fact]
        public void InitConnectsOnlyOnceRememberedAndSendsFinishedAchievements()
        {
            Game.NewDevice();
            GPAchievement done = GooglePlayManager.Instance.AddAchievement("done", GPAchievementState.STATE_REVEALED);
            GooglePlayManager.Instance.AddAchievement("unlocked", GPAchievementState.STATE_UNLOCKED);
            GPAchievement half = GooglePlayManager.Instance.AddAchievement("half", GPAchievementState.STATE_REVEALED);
            string log = Game.Launch();
            // A device that never signed in gets one failed callback at launch and stays
            // disconnected.
            Assert.Equal(1, SignedInCallbacks(log, false));
            Assert.Equal(GPConnectionState.STATE_DISCONNECTED, GooglePlayConnection.State);

            Game.Save.Execute("INSERT INTO user_achievement (social_achievement_id, progress) VALUES ('done', 100), ('unlocked', 100), ('half', 50)");
            bool signedIn = false;
            SC.Resolve<ISocialService>().SignIn(success => signedIn = success);
            Assert.True(signedIn);

            // The next launch: the connection ended with the app.
            GooglePlayConnection.Instance.Disconnect();
            log = Game.Launch();
            // A remembered sign-in reconnects at launch and calls back true once.
            Assert.Equal(1, SignedInCallbacks(log, true));
            // Only the revealed achievement with progress 100 is unlocked. The one already
            // unlocked and the one at 50 are not sent.
            Assert.Equal(new[] { "done" }, GooglePlayManager.Instance.UnlockRequests);
            Assert.Equal(GPAchievementState.STATE_UNLOCKED, done.State);
            Assert.Equal(GPAchievementState.STATE_REVEALED, half.State);

            // Launched while the plugin is still connected: Init calls back too.
            Assert.Equal(1, SignedInCallbacks(Game.Launch(), true));
        }

        [Fact]
        public void ScoresAndRanksComeBackOnlyWhenSignedIn()
        {
            ISocialService social = LaunchSignedOut();
            bool submitted = true;
            int rank = -1;
            social.SubmitScore("board_net_worth", 100, (success, r) => { submitted = success; rank = r; });
            // While signed out, SubmitScore calls back false with rank 0, and the rank query
            // returns 0.
            Assert.False(submitted);
            Assert.Equal(0, rank);
            social.GetCurrentUserRank("board_net_worth", r => rank = r);
            Assert.Equal(0, rank);

            social.SignIn(null);
            social.SubmitScore("board_net_worth", 300, (success, r) => { submitted = success; rank = r; });
            Assert.True(submitted);
            // Once signed in, 300 falls below the 500 already on the board, so the rank is 2.
            Assert.Equal(2, rank);
            social.SubmitScore("board_trades", 20, null);
            social.GetCurrentUserRank("board_net_worth", r => rank = r);
            Assert.Equal(2, rank);
            social.GetCurrentUserRank(null, r => rank = r);
            // A null board id gives 1 here, and an unknown board gives 0.
            Assert.Equal(1, rank);
            social.GetCurrentUserRank("board_missing", r => rank = r);
            Assert.Equal(0, rank);
        }

        [Fact]
        public void ShowingSignsInFirstAndOnlyFinishedAchievementsAreSent()
        {
            ISocialService social = LaunchSignedOut();
            social.ShowLeaderboard("board_net_worth");
            // Showing a leaderboard or the achievements signs in first, even after SignOut.
            Assert.True(social.IsAuthenticated);
            social.SignOut();
            social.ShowAchievement();
            Assert.True(social.IsAuthenticated);
            Assert.Equal(new[] { "leaderboard board_net_worth", "achievements" }, GooglePlayManager.Instance.Shown);

            // Below 100 progress nothing is unlocked, and at 100 the achievement is unlocked.
            social.SubmitAchievement("first_trader", 99.9f);
            Assert.Empty(GooglePlayManager.Instance.UnlockRequests);
            social.SubmitAchievement("first_trader", 100f);
            Assert.Equal(new[] { "first_trader" }, GooglePlayManager.Instance.UnlockRequests);
        }

        [Fact]
        public void ShareSendsTheTextWithOrWithoutAPicture()
        {
            ISocialService social = LaunchSignedOut();
            social.ShareMedia("I made a million!", null);
            social.ShareMedia("My town", new Texture2D { name = "screenshot" });
            // Shares without a picture send the text alone, and shares with one add the texture's
            // name.
            Assert.Equal(new[] { "I made a million!", "My town + picture screenshot" }, AndroidSocialGate.Shares);
        }

        [Fact]
        public void FailedConnectionCallsBackFalseAndForgetsTheSignIn()
        {
            ISocialService social = LaunchSignedOut();
            social.SignIn(null);
            // After a successful sign-in the service will connect at the next launch.
            Assert.True(social.CanInitAtBegin());

            GooglePlayConnection.Instance.Disconnect();
            GooglePlayConnection.ConnectionFails = true;
            bool signedIn = true;
            social.SignIn(success => signedIn = success);
            Assert.False(signedIn);
            // A failed connection calls back false and drops the remembered sign-in.
            Assert.False(social.CanInitAtBegin());
        }
    }
}
