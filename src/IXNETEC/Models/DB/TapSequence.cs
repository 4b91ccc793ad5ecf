/*
 * Maps rows of tap_sequence, each with a sequence number, minimum and maximum tap counts for gems
 * and for tokens, and gem and token reward amounts.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("tap_sequence")]
    public class TapSequence : IDataAccessObject
    {
        [PrimaryKey, AutoIncrement, Column("tap_sequence_id")]
        public int TapSequenceId { get; set; }
        [Column("sequence")]
        public int Sequence { get; set; }
        /// <summary>
        /// Each reward has its own minimum and maximum tap count, held as separate int columns.
        /// </summary>
        [Column("gem_min_tap_count")]
        public int GemMinTapCount { get; set; }
        [Column("gem_max_tap_count")]
        public int GemMaxTapCount { get; set; }
        [Column("token_min_tap_count")]
        public int TokenMinTapCount { get; set; }
        [Column("token_max_tap_count")]
        public int TokenMaxTapCount { get; set; }
        [Column("gem_reward_amount")]
        public int GemRewardAmount { get; set; }
        [Column("token_reward_amount")]
        public int TokenRewardAmount { get; set; }
    }
}
