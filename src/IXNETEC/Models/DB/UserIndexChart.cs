/*
 * Maps rows of the user_index_chart table, each keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_index_chart")]
	public class UserIndexChart : IDataAccessObject
	{
		[Column("user_index_chart_id"),PrimaryKey,AutoIncrement]
		public int UserIndexChartId { get; set; }
	}
}
