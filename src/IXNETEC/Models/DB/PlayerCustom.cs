/*
 * Maps rows of player_custom, each a customization item with a display sequence, gender, type, a
 * skill bonus given by skill id, amount and rank, an unlock rule as type and value strings, and an
 * image name.
 */
using System;
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("player_custom")]
    public class PlayerCustom : IDataAccessObject
    {
        [PrimaryKey, AutoIncrement]
        [Column("player_custom_id")]
        public int PlayerCustomId { get; set; }

        /// <summary>
        /// Plain int column with no index and no uniqueness, so two rows may hold the same
        /// sequence.
        /// </summary>
        [Column("sequence")]
        public int Sequence { get; set; }

        [Column("item_name")]
        public string ItemName { get; set; }

        [Column("gender")]
        public string Gender { get; set; }

        [Column("type")]
        public string Type { get; set; }

        [Column("skill_id")]
        public int SkillId { get; set; }

        [Column("skill_amount")]
        public float SkillAmount { get; set; }

        [Column("skill_rank")]
        public int SkillRank { get; set; }

        [Column("unlock_type")]
        public string UnlockType { get; set; }

        /// <summary>
        /// The unlock value is text, so a reader must parse any numeric meaning itself.
        /// </summary>
        [Column("unlock_value")]
        public string UnlockValue { get; set; }

        [Column("image_name")]
        public string ImageName { get; set; }
    }
}
