/*
 * Maps rows of the user_lend_chart table, each keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_lend_chart")]
	public class UserLendChart : IDataAccessObject
	{
		[Column("user_lend_chart_id"),PrimaryKey,AutoIncrement]
		public int UserLendChartId { get; set; }
	}
}
