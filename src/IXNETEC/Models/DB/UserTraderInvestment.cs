/*
 * Maps one row of user_trader_investment, an auto-keyed record whose prices and percentages are
 * float columns and whose counts, ids and timers are int.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_trader_investment")]
	public class UserTraderInvestment : IDataAccessObject
	{
		public UserTraderInvestment()
		{
		}
		/// <summary>
		/// Because this key is AutoIncrement, it is left out of the insert and filled in by the
		/// database.
		/// </summary>
		[Column("user_trader_investment_id"),AutoIncrement,PrimaryKey]
		public int UserTraderInvestmentId { get; set; }
		[Column("trader_investment_id")]
		public int TraderInvestmentId { get; set; }
		[Column("spot")]
		public int Spot { get; set; }
		[Column("lot_count")]
		public int LotCount { get; set; }
		[Column("trader_investment_config_id")]
		public int TraderInvestmentConfigId { get; set; }
		/// <summary>
		/// Prices are single-precision floats, so they keep only about seven significant digits
		/// when read back.
		/// </summary>
		[Column("buy_price")]
		public float BuyPrice { get; set; }
		[Column("target_price")]
		public float TargetPrice { get; set; }
		[Column("target_percentage")]
		public float TargetPercentage { get; set; }
		[Column("sell_price")]
		public float SellPrice { get; set; }
		[Column("sell_percentage")]
		public float SellPercentage { get; set; }
		[Column("action_type")]
		public string ActionType { get; set; }
		[Column("remain_time")]
		public int RemainTime { get; set; }
		[Column("world_map_id")]
		public int WorldMapId { get; set; }
		[Column("investment_type")]
		public int InvestmentType { get; set; }
		[Column("debit")]
		public float Debit { get; set; }
	}
}
