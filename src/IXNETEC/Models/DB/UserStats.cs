/*
 * Maps user_stats table rows, keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_stats")]
	public class UserStats : IDataAccessObject
	{
		[Column("user_stats_id"),PrimaryKey,AutoIncrement]
		public int UserStatsId { get; set; }
	}
}
