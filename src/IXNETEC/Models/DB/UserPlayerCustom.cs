/*
 * Maps rows of the user_player_custom table, each keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_player_custom")]
	public class UserPlayerCustom : IDataAccessObject
	{
		[Column("user_player_custom_id"),PrimaryKey,AutoIncrement]
		public int UserPlayerCustomId { get; set; }
	}
}
