/*
 * Maps rows of skill_upgrade, each tied to a skill id and level, and giving a cost in some
 * currency type, an amount, a duration and a cooldown time.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("skill_upgrade")]
    public class SkillUpgrade : IDataAccessObject
    {
        [AutoIncrement, PrimaryKey, Column("skill_upgrade_id")]
        public int SkillUpgradeId { get; set; }

        /// <summary>
        /// skill_id and level each get their own index when the table is created, not one index
        /// over both columns.
        /// </summary>
        [Column("skill_id"), Indexed]
        public int SkillId { get; set; }

        [Column("level"), Indexed]
        public int Level { get; set; }

        [Column("currency_type")]
        public string CurrencyType { get; set; }

        /// <summary>
        /// Cost is long, stored as a 64-bit SQLite integer.
        /// </summary>
        [Column("currency_cost")]
        public long CurrencyCost { get; set; }

        [Column("amount")]
        public float Amount { get; set; }

        [Column("duration")]
        public int Duration { get; set; }

        [Column("cooldown_time")]
        public int CooldownTime { get; set; }
    }
}
