using System;
using System.Collections.Generic;
using FacebookStandIn;
using UnityEngine;

namespace Melsatra.SocialPlatformService {
	/// <summary>
	/// The Facebook platform through its SDK: login, sharing, purchase logs, invites, the cloud
	/// save and the leaderboards.
	/// </summary>
	public class FacebookService : IFacebookService {
		public class FBRankInfo {
			public int Rank { get; set; }
			public string Name { get; set; }
			public long Score { get; set; }
		}

		const string AcceptedInviteCountKey = "fb_accepted_invite_count";

		public SocialPlatform SocialPlatform { get { return SocialPlatform.Facebook; } }

		public bool IsLoggedIn { get { return FacebookSdk.IsLoggedIn; } }

		/// <summary>
		/// The count of invited friends who joined, as last checked; kept between launches.
		/// </summary>
		public int AcceptedInviteCount { get { return PlayerPrefs.GetInt(AcceptedInviteCountKey); } }

		public void Init(string gameCode, Action<bool> cb) {
			FacebookSdk.Init(gameCode, cb);
		}

		public void Login(Action<bool> cb) {
			FacebookSdk.LogIn(cb);
		}

		public void Logout(Action<bool> cb) {
			FacebookSdk.LogOut(cb);
		}

		public void SharePost(string link, Action<bool> cb) {
			FacebookSdk.ShareLink(link, cb);
		}

		public void LogPurchase(float amount, Dictionary<string, object> param) {
			FacebookSdk.LogPurchase(amount, "USD", param);
		}

		public void InviteFriend(string title, string message, Action<bool> cb) {
			FacebookSdk.AppRequest(title, message, cb);
		}

		public void ResetInviteData() {
			PlayerPrefs.SetInt(AcceptedInviteCountKey, 0);
		}

		/// <summary>
		/// Asks how many invited friends have joined and keeps the count; a count that can't be
		/// had leaves the last one.
		/// </summary>
		public void CheckInviteSuccess(Action cb) {
			FacebookSdk.GetJoinedFriendCount((bool success, int count) => {
				if (success) {
					PlayerPrefs.SetInt(AcceptedInviteCountKey, count);
				}
				if (cb != null) {
					cb();
				}
			});
		}

		public void FBSave(string dataString, Action<bool, long> cb) {
			FacebookSdk.SaveToCloud(dataString, cb);
		}

		/// <summary>
		/// The saved string comes back under "data".
		/// </summary>
		public void FBGetSave(Action<bool, long, Dictionary<string, object>> cb) {
			FacebookSdk.LoadFromCloud((bool success, long time, string data) => {
				cb(success, time, success ? new Dictionary<string, object> { { "data", data } } : null);
			});
		}

		public void SubmitScore(long score, int leaderboardId, Action<bool> cb) {
			FacebookSdk.SubmitScore(leaderboardId, score, cb);
		}

		/// <summary>
		/// Ranks the board's scores, highest first, and calls back with the ranks from startRank to
		/// endRank, the ranks within userCount of the player's, and the player's rank (0 without a
		/// score).
		/// </summary>
		public void GetRank(int leaderboardId, int startRank, int endRank, int userCount, Action<bool, List<FBRankInfo>, List<FBRankInfo>, int> cb) {
			FacebookSdk.GetScores(leaderboardId, (bool success, Dictionary<string, long> scores) => {
				if (!success) {
					cb(false, null, null, 0);
					return;
				}
				List<FBRankInfo> ranks = new List<FBRankInfo>();
				foreach (KeyValuePair<string, long> score in scores) {
					ranks.Add(new FBRankInfo { Name = score.Key, Score = score.Value });
				}
				ranks.Sort((a, b) => b.Score.CompareTo(a.Score));
				int playerRank = 0;
				for (int i = 0; i < ranks.Count; i++) {
					ranks[i].Rank = i + 1;
					if (ranks[i].Name == FacebookSdk.PlayerName) {
						playerRank = i + 1;
					}
				}
				cb(true,
					ranks.FindAll(r => r.Rank >= startRank && r.Rank <= endRank),
					ranks.FindAll(r => playerRank > 0 && Math.Abs(r.Rank - playerRank) <= userCount),
					playerRank);
			});
		}
	}
}
