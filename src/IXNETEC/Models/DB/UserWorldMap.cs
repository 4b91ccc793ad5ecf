/*
 * Maps one row of user_world_map, holding per-map coin, learning and flag values as columns.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_world_map")]
	public class UserWorldMap : IDataAccessObject
	{
		public UserWorldMap()
		{
		}
		/// <summary>
		/// There is no AutoIncrement here, so the caller sets WorldMapId, and a second row with the
		/// same id violates the key.
		/// </summary>
		[PrimaryKey,Column("world_map_id")]
		public int WorldMapId { get; set; }
		[Column("user_coin")]
		public long UserCoin { get; set; }
		[Column("user_learning")]
		public long UserLearning { get; set; }
		[Column("is_owned")]
		public bool IsOwned { get; set; }
		[Column("is_new")]
		public bool IsNew { get; set; }
		[Column("is_key_earned")]
		public bool IsKeyEarned { get; set; }
		[Column("tap_seq_id")]
		public int TapSeqId { get; set; }
        [Column("offline_coin")]
        public long OfflineCoin { get; set; }
        [Column("player_max_coin")]
		public long PlayerMaxCoin { get; set; }
	}
}
