/*
 * Maps rows of the user_recommend_trader table, each keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_recommend_trader")]
	public class UserRecommendTrader : IDataAccessObject
	{
		[Column("user_recommend_trader_id"),PrimaryKey,AutoIncrement]
		public int UserRecommendTraderId { get; set; }
	}
}
