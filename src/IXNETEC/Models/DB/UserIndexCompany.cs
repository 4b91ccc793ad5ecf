/*
 * Maps rows of the user_index_company table, each keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_index_company")]
	public class UserIndexCompany : IDataAccessObject
	{
		[Column("user_index_company_id"),PrimaryKey,AutoIncrement]
		public int UserIndexCompanyId { get; set; }
	}
}
