/*
 * Maps one row of user_trader, with UserTraderId assigned by the database on insert and the other
 * columns holding per-trader level, timer and flag values.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_trader")]
	public class UserTrader : IDataAccessObject
	{
		public UserTrader()
		{
		}
		[Column("user_trader_id"),AutoIncrement,PrimaryKey]
		public int UserTraderId { get; set; }
		[Column("trader_id")]
		public int TraderId { get; set; }
		[Column("level")]
		public int Level { get; set; }
		[Column("earn_coin_remain_time")]
		public int EarnCoinRemainTime { get; set; }
		[Column("earn_learning_remain_time")]
		public int EarnLearningRemainTime { get; set; }
		[Column("action_remain_time")]
		public int ActionRemainTime { get; set; }
		[Column("action_type")]
		public string ActionType { get; set; }
		/// <summary>
		/// SQLite has no boolean type, so these bool columns are stored as the integers 0 and 1.
		/// </summary>
		[Column("is_owned")]
		public bool IsOwned { get; set; }
		[Column("is_new")]
		public bool IsNew { get; set; }
	}
}
