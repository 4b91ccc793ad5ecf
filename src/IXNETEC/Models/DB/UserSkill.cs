/*
 * Maps user_skill table rows: an auto-incremented integer key and an integer world_map_id column.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_skill")]
	public class UserSkill : IDataAccessObject
	{
		[Column("user_skill_id"),PrimaryKey,AutoIncrement]
		public int UserSkillId { get; set; }
		[Column("world_map_id")]
		public int WorldMapId { get; set; }
	}
}
