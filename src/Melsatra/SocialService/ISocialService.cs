/*
 * Contract for a game social service: initialisation with achievement progress, sign-in,
 * leaderboard score submission and rank lookup, showing leaderboards and achievements, achievement
 * updates by percent, and sharing text with a texture.
 */
using System;

namespace Melsatra.SocialService {
    public interface ISocialService {
        void Init(System.Collections.Generic.Dictionary<string, float> achievementProgress, Action<bool> cb);
        bool CanInitAtBegin();

        bool IsAuthenticated { get; }

        void SubmitScore(string leaderboardId, long hiScore, Action<bool, int> cb);
        void GetCurrentUserRank(string leaderboardId, Action<int> cb);
        void ShowLeaderboard(string leaderboardId);
        void ShowAchievement();
        void SubmitAchievement(string socialAchievementId, float percent);

        void SignIn(Action<bool> cb);
        void SignOut();

        void ShareMedia(string text, UnityEngine.Texture2D tex);
    }
}
