/*
 * Maps user_player table rows, keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_player")]
	public class UserPlayer : IDataAccessObject
	{
		[Column("user_player_id"),PrimaryKey,AutoIncrement]
		public int UserPlayerId { get; set; }
	}
}
