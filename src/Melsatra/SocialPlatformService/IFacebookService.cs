/*
 * Facebook contract built on ISocialPlatformService. It adds post sharing, purchase logging,
 * saving and fetching save data, leaderboard ranks and score submission, and friend invites with
 * an accepted-invite count and reset. Most operations report their results through callbacks.
 */
using System;
using System.Collections.Generic;

namespace Melsatra.SocialPlatformService {
	public interface IFacebookService : ISocialPlatformService {
        void SharePost(string link, Action<bool> cb);
		void LogPurchase(float amount, Dictionary<string, object> param);
        void FBSave(string dataString, Action<bool, long> cb);
		void FBGetSave(Action<bool, long, Dictionary<string, object>> cb);
        void GetRank(int leaderboardId, int startRank, int endRank, int userCount, Action<bool, List<FacebookService.FBRankInfo>, List<FacebookService.FBRankInfo>, int> cb);
        void SubmitScore(long score, int leaderboardId, Action<bool> cb);
        void InviteFriend(string title, string message, Action<bool> cb);
        int AcceptedInviteCount { get; }
        void ResetInviteData();
        void CheckInviteSuccess(Action cb);
    }
}
