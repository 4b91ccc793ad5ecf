// Stand-in for the Android plugin's Google Play games API (a sign-in service on a device, which
// can't run here). Connecting signs the player in unless a test makes it fail; boards rank the
// scores they hold; achievements keep their state; show and share calls are recorded. The host
// or a test sets what the Play console and other players would: the boards, the achievements and
// other players' scores. Answers come through the same events the plugin raises.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SA.Android.App
{
    public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

    public enum GPAchievementState { STATE_HIDDEN, STATE_REVEALED, STATE_UNLOCKED }

    public enum GPBoardTimeSpan { ALL_TIME }

    public enum GPCollectionType { GLOBAL }

    public class GooglePlayResult
    {
        public bool IsSucceeded { get; set; }
        public string Message { get; set; }
    }

    public class GP_LeaderboardResult : GooglePlayResult
    {
        public GPLeaderBoard Leaderboard { get; set; }
    }

    public class GooglePlayConnectionResult
    {
        public bool IsSuccess { get { return code == 0; } }
        public int code;
    }

    public class GPAchievement
    {
        public string Id { get; set; }
        public GPAchievementState State { get; set; }
    }

    public class GPScore
    {
        public long Score { get; set; }
        public int Rank { get; set; }
    }

    public class GPLeaderBoard
    {
        readonly Dictionary<string, long> _scores = new Dictionary<string, long>();

        public GPLeaderBoard(string id) { Id = id; }

        public string Id { get; private set; }

        public void SetScore(string playerId, long score) { _scores[playerId] = score; }

        /// <summary>
        /// Rank 1 is the highest score; a player with no score has rank 0.
        /// </summary>
        public GPScore GetCurrentPlayerScore(GPBoardTimeSpan timeSpan, GPCollectionType collection)
        {
            long score;
            if (!_scores.TryGetValue(GooglePlayManager.PlayerId, out score))
                return new GPScore();
            int rank = 1;
            foreach (long other in _scores.Values)
            {
                if (other > score)
                    rank++;
            }
            return new GPScore { Score = score, Rank = rank };
        }
    }

    public class GooglePlayConnection
    {
        public static readonly GooglePlayConnection Instance = new GooglePlayConnection();
        public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

        /// <summary>
        /// A test may make connecting fail.
        /// </summary>
        public static bool ConnectionFails;

        public static GPConnectionState State { get; private set; }

        public static void Reset()
        {
            ActionConnectionResultReceived = null;
            ConnectionFails = false;
            State = GPConnectionState.STATE_DISCONNECTED;
        }

        /// <summary>
        /// The state is set and the result event raised before Connect returns; on a device the
        /// plugin answers later, after Google's sign-in flow.
        /// </summary>
        public void Connect()
        {
            State = ConnectionFails ? GPConnectionState.STATE_DISCONNECTED : GPConnectionState.STATE_CONNECTED;
            ActionConnectionResultReceived?.Invoke(new GooglePlayConnectionResult { code = ConnectionFails ? 13 : 0 });
        }

        public void Disconnect()
        {
            State = GPConnectionState.STATE_DISCONNECTED;
        }
    }

    public class GooglePlayManager
    {
        public const string PlayerId = "player";

        public static GooglePlayManager Instance { get; private set; } = new GooglePlayManager();
        public static event Action<GP_LeaderboardResult> ActionScoreSubmited;
        public static event Action<GooglePlayResult> ActionAchievementsLoaded;
        public static event Action<GooglePlayResult> ActionLeaderboardsLoaded;

        readonly List<GPAchievement> _achievements = new List<GPAchievement>();
        readonly List<GPLeaderBoard> _leaderBoards = new List<GPLeaderBoard>();
        public readonly List<string> UnlockRequests = new List<string>();
        public readonly List<string> Shown = new List<string>();

        public static void Reset()
        {
            Instance = new GooglePlayManager();
            ActionScoreSubmited = null;
            ActionAchievementsLoaded = null;
            ActionLeaderboardsLoaded = null;
        }

        static bool Connected { get { return GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED; } }

        public GPAchievement AddAchievement(string id, GPAchievementState state)
        {
            GPAchievement achievement = new GPAchievement { Id = id, State = state };
            _achievements.Add(achievement);
            return achievement;
        }

        public GPLeaderBoard AddLeaderBoard(string id)
        {
            GPLeaderBoard board = new GPLeaderBoard(id);
            _leaderBoards.Add(board);
            return board;
        }

        public GPAchievement[] Achievements { get { return _achievements.ToArray(); } }

        public List<GPLeaderBoard> LeaderBoards { get { return _leaderBoards; } }

        public GPLeaderBoard GetLeaderBoard(string id)
        {
            return _leaderBoards.Find(b => b.Id == id);
        }

        public void LoadAchievements()
        {
            ActionAchievementsLoaded?.Invoke(new GooglePlayResult { IsSucceeded = Connected, Message = Connected ? "" : "not connected" });
        }

        public void LoadLeaderBoards()
        {
            ActionLeaderboardsLoaded?.Invoke(new GooglePlayResult { IsSucceeded = Connected, Message = Connected ? "" : "not connected" });
        }

        public void SubmitScoreById(string leaderboardId, long score)
        {
            GPLeaderBoard board = GetLeaderBoard(leaderboardId);
            bool succeeded = Connected && board != null;
            if (succeeded)
                board.SetScore(PlayerId, score);
            ActionScoreSubmited?.Invoke(new GP_LeaderboardResult { IsSucceeded = succeeded, Leaderboard = board ?? new GPLeaderBoard(leaderboardId) });
        }

        public void UnlockAchievementById(string achievementId)
        {
            UnlockRequests.Add(achievementId);
            GPAchievement achievement = _achievements.Find(a => a.Id == achievementId);
            if (Connected && achievement != null)
                achievement.State = GPAchievementState.STATE_UNLOCKED;
        }

        /// <summary>
        /// Only records the request, where the plugin opens Google Play's leaderboard screen.
        /// </summary>
        public void ShowLeaderBoardById(string leaderboardId)
        {
            Shown.Add("leaderboard " + leaderboardId);
        }

        /// <summary>
        /// Only records the request, where the plugin opens Google Play's achievements screen.
        /// </summary>
        public void ShowAchievementsUI()
        {
            Shown.Add("achievements");
        }
    }
}

namespace SA.Android.Content
{
    public static class AndroidSocialGate
    {
        public static readonly List<string> Shares = new List<string>();

        /// <summary>
        /// Records only the message and ignores caption and subject; on a device this opens
        /// Android's share chooser.
        /// </summary>
        public static void StartShareIntent(string caption, string message, string subject)
        {
            Shares.Add(message);
        }

        public static void StartShareIntent(string caption, string message, Texture2D texture, string subject)
        {
            Shares.Add(message + " + picture " + texture.name);
        }
    }
}
