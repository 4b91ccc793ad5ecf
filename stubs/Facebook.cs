// Stand-in for the Facebook SDK (a sign-in service that can't be reached here): logged out at
// start, its login succeeds unless a test says otherwise. It keeps what it is given (shares,
// purchase logs, app requests, the cloud save, scores) in memory and answers from it; the host or
// a test sets only what the outside world would: friends who joined, other players' scores.
using System;
using System.Collections.Generic;

namespace FacebookStandIn
{
    public static class FacebookSdk
    {
        public const string PlayerName = "player";

        public static bool LoginSucceeds = true;
        public static int FriendsJoined;

        public static string AppId { get; private set; }
        public static bool IsLoggedIn { get; private set; }
        public static readonly List<string> SharedLinks = new List<string>();
        public static readonly List<float> LoggedPurchases = new List<float>();
        public static readonly List<string> AppRequests = new List<string>();
        static string _cloudSave;
        static long _cloudSaveTime;
        static readonly Dictionary<int, Dictionary<string, long>> _scores = new Dictionary<int, Dictionary<string, long>>();

        public static void Reset()
        {
            LoginSucceeds = true;
            FriendsJoined = 0;
            IsLoggedIn = false;
            SharedLinks.Clear();
            LoggedPurchases.Clear();
            AppRequests.Clear();
            _cloudSave = null;
            _scores.Clear();
        }

        public static void Init(string appId, Action<bool> cb)
        {
            AppId = appId;
            cb?.Invoke(true);
        }

        public static void LogIn(Action<bool> cb)
        {
            IsLoggedIn = LoginSucceeds;
            cb?.Invoke(IsLoggedIn);
        }

        public static void LogOut(Action<bool> cb)
        {
            IsLoggedIn = false;
            cb?.Invoke(true);
        }

        public static void ShareLink(string link, Action<bool> cb)
        {
            if (IsLoggedIn)
                SharedLinks.Add(link);
            cb?.Invoke(IsLoggedIn);
        }

        public static void LogPurchase(float amount, string currency, Dictionary<string, object> parameters)
        {
            LoggedPurchases.Add(amount);
        }

        public static void AppRequest(string title, string message, Action<bool> cb)
        {
            if (IsLoggedIn)
                AppRequests.Add(title + ": " + message);
            cb?.Invoke(IsLoggedIn);
        }

        /// <summary>
        /// How many of the friends the player invited have joined; only a logged-in player can ask.
        /// </summary>
        public static void GetJoinedFriendCount(Action<bool, int> cb)
        {
            cb(IsLoggedIn, IsLoggedIn ? FriendsJoined : 0);
        }

        public static void SaveToCloud(string data, Action<bool, long> cb)
        {
            if (IsLoggedIn)
            {
                _cloudSave = data;
                _cloudSaveTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            }
            cb?.Invoke(IsLoggedIn, IsLoggedIn ? _cloudSaveTime : 0);
        }

        public static void LoadFromCloud(Action<bool, long, string> cb)
        {
            bool found = IsLoggedIn && _cloudSave != null;
            cb(found, found ? _cloudSaveTime : 0, found ? _cloudSave : null);
        }

        /// <summary>
        /// Another player's score on a board, as the outside world sets it.
        /// </summary>
        public static void SetScore(int leaderboardId, string playerName, long score)
        {
            if (!_scores.ContainsKey(leaderboardId))
                _scores[leaderboardId] = new Dictionary<string, long>();
            _scores[leaderboardId][playerName] = score;
        }

        public static void SubmitScore(int leaderboardId, long score, Action<bool> cb)
        {
            if (IsLoggedIn)
                SetScore(leaderboardId, PlayerName, score);
            cb?.Invoke(IsLoggedIn);
        }

        public static void GetScores(int leaderboardId, Action<bool, Dictionary<string, long>> cb)
        {
            Dictionary<string, long> scores;
            if (!_scores.TryGetValue(leaderboardId, out scores))
                scores = new Dictionary<string, long>();
            cb(IsLoggedIn, new Dictionary<string, long>(scores));
        }
    }
}
