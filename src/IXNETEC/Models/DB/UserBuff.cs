using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	/// <summary>
	/// Buffs the player holds; buffs of type None and CoinHold stand on map 0, the others on their map.
	/// </summary>
	[Table("user_buff")]
	public class UserBuff : IDataAccessObject
	{
		[Column("user_buff_id"),PrimaryKey,AutoIncrement]
		public int UserBuffId { get; set; }
		[Column("buff_type")]
		public string BuffType { get; set; }
		[Column("amount")]
		public long Amount { get; set; }
		[Column("duration")]
		public int Duration { get; set; }
		[Column("world_map_id")]
		public int WorldMapId { get; set; }
	}
}
