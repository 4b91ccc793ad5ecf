/*
 * Mail reward type whose only addition is a string constant for the reward key.
 */
using UnityEngine;
using Melsatra.MailService;

namespace IXNETEC.Services {
	public class IXNETECMailRewardType : MailRewardType {

		public const string RewardKey = "key";
		
		public IXNETECMailRewardType() : base() {
		}
	}
}
