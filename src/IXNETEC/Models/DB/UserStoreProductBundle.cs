/*
 * Maps rows of the user_store_product_bundle table, each keyed by an auto-incremented integer id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
	[Table("user_store_product_bundle")]
	public class UserStoreProductBundle : IDataAccessObject
	{
		[Column("user_store_product_bundle_id"),PrimaryKey,AutoIncrement]
		public int UserStoreProductBundleId { get; set; }
	}
}
