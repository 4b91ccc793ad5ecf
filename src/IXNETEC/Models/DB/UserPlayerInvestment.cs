using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	/// <summary>
	/// The player's holding of each investment, at the investment's current price.
	/// </summary>
	[Table("user_player_investment")]
	public class UserPlayerInvestment : IDataAccessObject
	{
		[Column("player_investment_id"),PrimaryKey]
		public int PlayerInvestmentId { get; set; }
		[Column("lot_count")]
		public int LotCount { get; set; }
		[Column("current_price")]
		public float CurrentPrice { get; set; }
	}
}
