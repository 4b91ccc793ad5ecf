/*
 * Maps user_lender table rows, keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_lender")]
	public class UserLender : IDataAccessObject
	{
		[Column("user_lender_id"),PrimaryKey,AutoIncrement]
		public int UserLenderId { get; set; }
	}
}
