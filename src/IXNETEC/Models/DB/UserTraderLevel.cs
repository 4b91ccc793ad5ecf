/*
 * Maps one row of user_trader_level keyed by TraderId, which the caller must supply because the
 * key has no AutoIncrement, so inserting a duplicate TraderId breaks the primary key.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_trader_level")]
	public class UserTraderLevel : IDataAccessObject
	{
		public UserTraderLevel()
		{
		}
		[Column("trader_id"),PrimaryKey]
		public int TraderId { get; set; }
		/// <summary>
		/// Levels sit in ten fixed columns, LevelWm1 to LevelWm10, so an eleventh would need a new
		/// column.
		/// </summary>
		[Column("level_wm_1")]
		public int LevelWm1 { get; set; }
		[Column("level_wm_2")]
		public int LevelWm2 { get; set; }
		[Column("level_wm_3")]
		public int LevelWm3 { get; set; }
		[Column("level_wm_4")]
		public int LevelWm4 { get; set; }
		[Column("level_wm_5")]
		public int LevelWm5 { get; set; }
		[Column("level_wm_6")]
		public int LevelWm6 { get; set; }
		[Column("level_wm_7")]
		public int LevelWm7 { get; set; }
		[Column("level_wm_8")]
		public int LevelWm8 { get; set; }
		[Column("level_wm_9")]
		public int LevelWm9 { get; set; }
		[Column("level_wm_10")]
		public int LevelWm10 { get; set; }
	}
}
