/*
 * Maps rows of police_config, each holding a trader count and a police standby count, minimum and
 * maximum counts for active and leaving police, bribery coin portion and success chance ranges,
 * and two jail times.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("police_config")]
    public class PoliceConfig : IDataAccessObject
    {
        [AutoIncrement, PrimaryKey, Column("police_config_id")]
        public int PoliceConfigId { get; set; }
        [Column("trader_count")]
        public int TraderCount { get; set; }
        [Column("police_standby_count")]
        public int PoliceStandbyCount { get; set; }
        /// <summary>
        /// Each minimum and maximum is a separate column; the mapping does not keep the minimum at
        /// or below the maximum.
        /// </summary>
        [Column("police_active_min_count")]
        public int PoliceActiveMinCount { get; set; }
        [Column("police_active_max_count")]
        public int PoliceActiveMaxCount { get; set; }
        [Column("police_leave_min_count")]
        public int PoliceLeaveMinCount { get; set; }
        [Column("police_leave_max_count")]
        public int PoliceLeaveMaxCount { get; set; }
        /// <summary>
        /// Portions and chances are floats stored as REAL, while counts and jail times are ints.
        /// </summary>
        [Column("bribery_min_coin_portion")]
        public float BriberyMinCoinPortion { get; set; }
        [Column("bribery_max_coin_portion")]
        public float BriberyMaxCoinPortion { get; set; }
        [Column("bribery_min_success_chance")]
        public float BriberyMinSuccessChance { get; set; }
        [Column("bribery_max_success_chance")]
        public float BriberyMaxSuccessChance { get; set; }
        [Column("jail_time")]
        public int JailTime { get; set; }
        /// <summary>
        /// Jail time after a failed bribe has its own column, separate from jail_time.
        /// </summary>
        [Column("fail_bribery_jail_time")]
        public int FailBriberyJailTime { get; set; }
    }
}
