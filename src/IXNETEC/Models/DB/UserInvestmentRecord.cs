/*
 * Maps rows of the user_investment_record table, each keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_investment_record")]
	public class UserInvestmentRecord : IDataAccessObject
	{
		[Column("user_investment_record_id"),PrimaryKey,AutoIncrement]
		public int UserInvestmentRecordId { get; set; }
	}
}
