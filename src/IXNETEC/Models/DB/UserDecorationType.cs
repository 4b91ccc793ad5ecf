/*
 * Maps rows of the user_decoration_type table: an auto-incremented integer key plus an integer
 * world_map_id column.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_decoration_type")]
	public class UserDecorationType : IDataAccessObject
	{
		[Column("user_decoration_type_id"),PrimaryKey,AutoIncrement]
		public int UserDecorationTypeId { get; set; }
		[Column("world_map_id")]
		public int WorldMapId { get; set; }
	}
}
