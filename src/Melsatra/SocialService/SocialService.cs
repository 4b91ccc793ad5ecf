/*
 * Wraps a Google Play plugin for Unity on Android so the game can sign the player in, unlock
 * achievements, submit scores, read leaderboard ranks and open share intents. Whether a sign-in
 * succeeded is stored in PlayerPrefs, so Init connects automatically only after an earlier
 * successful session and otherwise reports false at once. Plugin work is asynchronous: a method
 * stores the caller's callback in a field and subscribes to a plugin event, and the handler
 * unsubscribes, clears the field and invokes the callback. Each request kind has one callback
 * field, so a new request overwrites a pending one. After connecting, completed achievements are
 * pushed and a rank fetch must finish before the init callback fires.
 */
using Melsatra.SocialService.Achievement;
using SA.Android.App;
using SA.Android.Content;
using System.Collections.Generic;
using UnityEngine;

namespace Melsatra.SocialService
{
    public class SocialService : ISocialService
    {
        /// <summary>
        /// Set only after a successful connection and cleared by SignOut; while true, Init does
        /// nothing and SignIn answers true immediately.
        /// </summary>
        bool _inited;
        /// <summary>
        /// Pending callback for Init or SignIn, consumed exactly once by
        /// ConnectPlayerServiceSuccess.
        /// </summary>
        System.Action<bool> _initCB;
        const string isInitedKey = "is_inited_social";

        /// <summary>
        /// Local progress per achievement id; a value of 100 or more counts as complete.
        /// </summary>
        Dictionary<string, float> _achievementProgress;

        //achievement list.
        public void Init(Dictionary<string, float> achievementProgress, System.Action<bool> cb)
        {
            if (_inited == false)
            {
                _achievementProgress = achievementProgress;
                GooglePlayManager.ActionScoreSubmited += OnScoreSubmited;
                // Without a stored successful sign-in, Init reports false rather than prompting
                // the player.
                if (CanInitAtBegin())
                {
                    // Already connected, so no connection is requested and the post-connect steps
                    // run directly.
                    if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
                    {
                        _initCB = cb;
                        ConnectPlayerServiceSuccess(true);
                    }
                    else
                    {
                        SignIn(cb);
                    }
                }
                else
                {
                    _initCB = null;
                    if (cb != null) cb(false);
                }
            }
        }

        private void ActionConnectionResultReceived(GooglePlayConnectionResult result)
        {
            // Unsubscribing first keeps the handler to one run per Connect call, as SignIn
            // subscribes again on each attempt.
            GooglePlayConnection.ActionConnectionResultReceived -= ActionConnectionResultReceived;
            if (result.IsSuccess)
            {
                Debug.Log("ActionConnectionResultReceived Connected!");
            }
            else
            {
                Debug.Log("ActionConnectionResultReceived Connection failed with code: " + result.code);
            }

            ConnectPlayerServiceSuccess(result.IsSuccess);
        }

        private void ConnectPlayerServiceSuccess(bool success)
        {
            if (success)
            {
                _inited = true;
                // Storing 1 lets CanInitAtBegin auto-connect on the next launch; a failure stores
                // 0, which stops that.
                PlayerPrefs.SetInt(isInitedKey, 1);
            }
            else
            {
                PlayerPrefs.SetInt(isInitedKey, 0);
            }

            if (_initCB != null)
            {
                // Copying and clearing the field before use lets code inside the callback start a
                // new SignIn without its callback being wiped.
                var cb = _initCB;
                _initCB = null;
                if (success)
                {
                    LoadAllAchievement();
                    // A null id makes OnLeaderBoardsLoaded read every board; the rank is ignored,
                    // this only delays the init callback until leaderboards load.
                    GetCurrentUserRank(null, (int rank) =>
                    {
                        cb(success);
                    });
                }
                else
                {
                    cb(success);
                }
            }
        }


        private void LoadAllAchievement()
        {
            GooglePlayManager.ActionAchievementsLoaded += OnAchivmentsLoaded;
            GooglePlayManager.Instance.LoadAchievements();
        }

        private void OnAchivmentsLoaded(GooglePlayResult result)
        {
            GooglePlayManager.ActionAchievementsLoaded -= OnAchivmentsLoaded;
            if (result.IsSucceeded)
            {
                GPAchievement[] achievements = GooglePlayManager.Instance.Achievements;
                foreach (GPAchievement ach in achievements)
                {
                    // For example, progress 100 on a locked achievement is unlocked here, while
                    // 99.5 or an id missing from the dictionary is skipped.
                    if (_achievementProgress.ContainsKey(ach.Id)
                        && _achievementProgress[ach.Id] >= 100
                        && ach.State != GPAchievementState.STATE_UNLOCKED)
                    {
                        SubmitAchievement(ach.Id, _achievementProgress[ach.Id]);
                    }
                }

            }
            else
            {
                Debug.Log("no achievement loaded");
            }
        }

        public bool IsAuthenticated { get { return GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED; } }

        System.Action<bool, int> _leaderboardCB;
        public void SubmitScore(string leaderboardId, long hiScore, System.Action<bool, int> cb)
        {
            if (IsAuthenticated)
            {
                // Kept for OnScoreSubmited; when not authenticated the caller gets false with rank
                // 0 instead.
                _leaderboardCB = cb;
                GooglePlayManager.Instance.SubmitScoreById(leaderboardId, hiScore);
            }
            else if (cb != null) cb(false, 0);
        }

        void OnScoreSubmited(GP_LeaderboardResult result)
        {
            System.Action<bool, int> cb = _leaderboardCB;
            _leaderboardCB = null;
            if (cb != null)
            {
                // The rank comes from the all-time global score of the board carried in the
                // result.
                var score = result.Leaderboard.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL);
                cb(result.IsSucceeded, score.Rank);
            }
        }

        System.Action<int> _currentUserRankCB;
        string _currentLeaderboard;
        public void GetCurrentUserRank(string leaderboardId, System.Action<int> cb)
        {
            if (IsAuthenticated)
            {
                _currentUserRankCB = cb;
                _currentLeaderboard = leaderboardId;
                GooglePlayManager.ActionLeaderboardsLoaded += OnLeaderBoardsLoaded;
                GooglePlayManager.Instance.LoadLeaderBoards();
            }
            else if (cb != null) cb(0);
        }

        private void OnLeaderBoardsLoaded(GooglePlayResult result)
        {
            GooglePlayManager.ActionLeaderboardsLoaded -= OnLeaderBoardsLoaded;

            // Rank stays 0 when loading fails or the board is not among the loaded ones.
            int rank = 0;
            if (result.IsSucceeded)
            {
                // A null id comes from the post-connect call, which has no specific board.
                if (_currentLeaderboard != null)
                {
                    if (GooglePlayManager.Instance.GetLeaderBoard(_currentLeaderboard) == null)
                    {
                        Debug.Log("Leader boards loaded" + _currentLeaderboard + " not found in leader boards list");
                    }
                    else
                    {
                        var board = GooglePlayManager.Instance.GetLeaderBoard(_currentLeaderboard);
                        var score = board.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL);
                        rank = score.Rank;
                    }
                }
                else
                {
                    // Each board overwrites rank, so the result is the last board's rank; boards
                    // ranked 3 then 12 give 12.
                    foreach (GPLeaderBoard board in GooglePlayManager.Instance.LeaderBoards)
                    {
                        var score = board.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL);
                        rank = score.Rank;
                    }
                }

            }
            else
            {
                Debug.Log("Leader-Boards Loaded error: " + result.Message);
            }


            if (_currentUserRankCB != null)
            {
                // Both fields are cleared before invoking so a new GetCurrentUserRank from inside
                // the callback is kept.
                System.Action<int> cb = _currentUserRankCB;
                _currentUserRankCB = null;
                _currentLeaderboard = null;
                cb(rank);
            }
        }

        public void ShowLeaderboard(string leaderboardId)
        {
            if (IsAuthenticated)
            {
                GooglePlayManager.Instance.ShowLeaderBoardById(leaderboardId);
            }
            else
            {
                // The board is requested after the sign-in attempt whatever its success value.
                SignIn((success) =>
                {
                    GooglePlayManager.Instance.ShowLeaderBoardById(leaderboardId);
                });
            }
        }

        public void ShowAchievement()
        {
            if (IsAuthenticated)
            {
                GooglePlayManager.Instance.ShowAchievementsUI();
            }
            else
            {
                // As with leaderboards, the achievements UI is requested even when sign-in reports
                // false.
                SignIn((success) =>
                {
                    GooglePlayManager.Instance.ShowAchievementsUI();
                });
            }
        }


        public void SubmitAchievement(string socialAchievementId, float percent)
        {
            // Only unlocking is supported: any percent below 100 sends nothing.
            if (IsAuthenticated && percent >= 100)
            {
                GooglePlayManager.Instance.UnlockAchievementById(socialAchievementId);
            }
        }

        public void ShareMedia(string text, Texture2D tex)
        {
            // A null texture shares the text alone; otherwise the image is attached.
            if (tex == null)
                AndroidSocialGate.StartShareIntent("", text, "");
            else
                AndroidSocialGate.StartShareIntent("", text, tex, "");
        }

        public bool CanInitAtBegin()
        {
            // A missing key and a stored 0 both read as false.
            return PlayerPrefs.HasKey(isInitedKey) && PlayerPrefs.GetInt(isInitedKey) > 0;
        }

        public void SignIn(System.Action<bool> cb)
        {
            // Three cases: not connected starts a connection; connected but not yet initialised
            // runs the post-connect steps; fully initialised answers true at once.
            if (IsAuthenticated == false)
            {
                _initCB = cb;
                GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
                GooglePlayConnection.Instance.Connect();
            }
            else if (_inited == false)
            {
                _initCB = cb;
                ConnectPlayerServiceSuccess(true);
            }
            else if (cb != null) cb(true);
        }

        public void SignOut()
        {
            _inited = false;
            // Storing 0 means the next launch's Init reports false until SignIn succeeds again.
            PlayerPrefs.SetInt(isInitedKey, 0);
            GooglePlayConnection.Instance.Disconnect();
        }
    }
}
