/*
 * Maps rows of the skill table, each a named skill with a description, type, icon and display
 * location, plus a required skill with its level and a required competition id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("skill")]
    public class Skill : IDataAccessObject
    {
        [PrimaryKey, AutoIncrement,Column("skill_id")]
        public int SkillId { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("description")]
        public string Description { get; set; }

        /// <summary>
        /// The required skill is another row of this same table, referred to by id; the mapping
        /// does not check that the row exists.
        /// </summary>
        [Column("require_skill_id")]
        public int RequireSkillId { get; set; }

        [Column("require_skill_level")]
        public int RequireSkillLevel { get; set; }

        [Column("require_competition_id")]
        public int RequireCompetitionId { get; set; }

        [Column("skill_type")]
        public string SkillType { get; set; }

        [Column("icon")]
        public string Icon { get; set; }
        [Column("display_location")]
        public string DisplayLocation { get; set; }
    }
}
