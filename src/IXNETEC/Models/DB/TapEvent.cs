/*
 * Maps rows of tap_event, each with a sequence, coin tap and trader earn multipliers, three
 * numbered portion and multiplier pairs for cooldown, and a cooldown time.
 */
using SQLite4Unity3d;
using Melsatra.Data;


namespace IXNETEC.Models.DB
{
    [Table("tap_event")]
    public class TapEvent : IDataAccessObject
    {
        [AutoIncrement, PrimaryKey, Column("tap_event_id")]
        public int TapEventId { get; set; }
        [Column("sequence")]
        public int Sequence { get; set; }
        [Column("coin_tap_multiplier")]
        public int CoinTapMultiplier { get; set; }
        [Column("trader_earn_coin_multiplier")]
        public int TraderEarnCoinMultiplier { get; set; }
        /// <summary>
        /// The three cooldown pairs are fixed columns, so a fourth pair would need a new column and
        /// a new property.
        /// </summary>
        [Column("cooldown_portion_1")]
        public float CooldownPortion1 { get; set; }
        [Column("cooldown_multiplier_1")]
        public float CooldownMultiplier1 { get; set; }
        [Column("cooldown_portion_2")]
        public float CooldownPortion2 { get; set; }
        [Column("cooldown_multiplier_2")]
        public float CooldownMultiplier2 { get; set; }
        [Column("cooldown_portion_3")]
        public float CooldownPortion3 { get; set; }
        [Column("cooldown_multiplier_3")]
        public float CooldownMultiplier3 { get; set; }
        /// <summary>
        /// The property is spelled CoolDownTime while the column is cooldown_time; the Column
        /// attribute links them.
        /// </summary>
        [Column("cooldown_time")]
        public int CoolDownTime { get; set; }
    }
}
