/*
 * Maps rows of tap_event_new, each with a coin tap requirement, a maximum jump bound and the two
 * ends of a random cooldown range.
 */
using SQLite4Unity3d;
using Melsatra.Data;



namespace IXNETEC.Models.DB
{
    [Table("tap_event_new")]
    public class TapEventNew : IDataAccessObject
    {
        [PrimaryKey, AutoIncrement, Column("tap_event_new_id")]
        public int TapEventNewId { get; set; }
        [Column("coin_tap_requirement")]
        public int CoinTapRequirement { get; set; }
        [Column("max_jump_bound")]
        public int MaxJumpBound { get; set; }
        /// <summary>
        /// The minimum is int while the maximum is float, so the two ends of the range are read
        /// back as different types.
        /// </summary>
        [Column("min_rand_cool_down_time")]
        public int MinRandCooldownTime { get; set; }
        [Column("max_rand_cool_down_time")]
        public float MaxRandCoolDownTime { get; set; }
    }
}
