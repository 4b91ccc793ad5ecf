/*
 * Maps reward tiers and per-user tier state to SQLite tables, both keyed by invite_amount, so each
 * invite threshold has at most one row in each table.
 */
using Melsatra.Data;
using SQLite4Unity3d;

namespace IXNETEC.Models.DB
{
    [Table("facebook_invite")]
    public class FacebookInvite : IDataAccessObject
    {
        [PrimaryKey, Column("invite_amount")]
        public int InviteAmount { get; set; }

        [Column("reward_type")]
        public string RewardType { get; set; }

        [Column("reward_amount")]
        public long RewardAmount { get; set; }

        [Column("duration")]
        public int Duration { get; set; }
    }

    [Table("user_facebook_invite")]
    public class UserFacebookInvite: IDataAccessObject {
        /// <summary>
        /// Uses the same invite_amount key column as facebook_invite.
        /// </summary>
        [PrimaryKey, Column("invite_amount")]
        public int InviteAmount { get; set; }

        [Column("state")]
        public int State { get; set; }
    }
}
