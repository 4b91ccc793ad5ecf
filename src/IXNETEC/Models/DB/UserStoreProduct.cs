/*
 * Maps rows of the user_store_product table, each keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_store_product")]
	public class UserStoreProduct : IDataAccessObject
	{
		[Column("user_store_product_id"),PrimaryKey,AutoIncrement]
		public int UserStoreProductId { get; set; }
	}
}
