/*
 * Maps one row of user_trader_spot, whose database-assigned id keys a pairing of a UserTraderId
 * with a spot, a shown flag and a WorldMapId.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_trader_spot")]
	public class UserTraderSpot : IDataAccessObject
	{
		public UserTraderSpot()
		{
		}
		[PrimaryKey,AutoIncrement,Column("user_trader_spot_id")]
		public int UserTraderSpotId { get; set; }
		[Column("user_trader_id")]
		public int UserTraderId { get; set; }
		[Column("spot")]
		public int Spot { get; set; }
		[Column("show")]
		public bool Show { get; set; }
		[Column("world_map_id")]
		public int WorldMapId { get; set; }
	}
}
