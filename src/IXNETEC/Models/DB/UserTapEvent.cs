/*
 * Maps one row of the user_tap_event table for SQLite4Unity3d: each attributed property binds to
 * the named column, and the database assigns UserTapEventId on insert because it is an
 * auto-incrementing primary key.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_tap_event")]
	public class UserTapEvent : IDataAccessObject
	{
		public UserTapEvent()
		{
		}
		[Column("user_tap_event_id"),PrimaryKey,AutoIncrement]
		public int UserTapEventId { get; set; }
		[Column("sequence")]
		public int Sequence { get; set; }
		[Column("amount")]
		public long Amount { get; set; }
		[Column("require_amount")]
		public long RequireAmount { get; set; }
		[Column("action_type")]
		public string ActionType { get; set; }
		[Column("action_remain_time")]
		public int ActionRemainTime { get; set; }
		[Column("need_reset")]
		public bool NeedReset { get; set; }
		[Column("world_map_id")]
		public int WorldMapId { get; set; }
	}
}
