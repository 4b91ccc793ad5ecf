/*
 * Maps rows of the user_lend_record table, each keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_lend_record")]
	public class UserLendRecord : IDataAccessObject
	{
		[Column("user_lend_record_id"),PrimaryKey,AutoIncrement]
		public int UserLendRecordId { get; set; }
	}
}
