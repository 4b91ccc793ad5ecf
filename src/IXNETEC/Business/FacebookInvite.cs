/*
 * Data shapes for invite-count rewards: a reward tier keyed by how many accepted invites it needs,
 * and a user's progress on that tier.
 */
namespace IXNETEC.Business
{
    public enum InviteState {
        None,
        CanClaim,
        Claimed
    }

    public class FacebookInvite
    {
        public int InviteAmount { get; set; }
        public string RewardType { get; set; }
        public long RewardAmount { get; set; }

        public int Duration { get; set; }

    }

    public class UserFacebookInvite {
        public int InviteAmount { get; set; }
        /// <summary>
        /// Holds an InviteState value cast to int; the views compare it against
        /// (int)InviteState.Claimed.
        /// </summary>
        public int State { get; set; }
        public FacebookInvite FacebookInvite { get; set; }
    }

    public class FacebookInviteRewardType
    {
        public const string Gem = "Gem";
        public const string Coin = "Coin";
        public const string MajorTrade = "MajorTrade";
        public const string Trader = "Trader";
    }
}
