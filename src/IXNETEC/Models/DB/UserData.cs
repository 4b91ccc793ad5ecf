using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	/// <summary>
	/// The player's one row, user_id 1; coin, learning and max_profit are the pre-multi-map values.
	/// </summary>
	[Table("user_data")]
	public class UserData : IDataAccessObject
	{
		[Column("user_id"),PrimaryKey]
		public int UserId { get; set; }
		[Column("world_map_id")]
		public int WorldMapId { get; set; }
		[Column("user_gem")]
		public long UserGem { get; set; }
		[Column("user_token")]
		public long UserToken { get; set; }
		[Column("world_map_button_active")]
		public bool WorldMapButtonActive { get; set; }
		[Column("user_coin")]
		public long UserCoin { get; set; }
		[Column("user_learning")]
		public long UserLearning { get; set; }
		[Column("max_profit")]
		public long MaxProfit { get; set; }
	}
}
