/*
 * Maps rows of the user_decoration_trader table, each keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_decoration_trader")]
	public class UserDecorationTrader : IDataAccessObject
	{
		[Column("user_decoration_trader_id"),PrimaryKey,AutoIncrement]
		public int UserDecorationTraderId { get; set; }
	}
}
