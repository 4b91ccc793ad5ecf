/*
 * Maps user_investor table rows, keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_investor")]
	public class UserInvestor : IDataAccessObject
	{
		[Column("user_investor_id"),PrimaryKey,AutoIncrement]
		public int UserInvestorId { get; set; }
	}
}
