/*
 * Maps rows of store_product_bundle, each tying a store product id to a currency type and amount
 * plus a trader id and a decoration id.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("store_product_bundle")]
    public class StoreProductBundle : IDataAccessObject
    {
        [AutoIncrement, PrimaryKey, Column("store_product_bundle_id")]
        public int StoreProductBundleId { get; set; }
        [Column("store_product_id")]
        public int StoreProductId { get; set; }
        /// <summary>
        /// Of these columns only currency_type is indexed; no index is declared here for
        /// store_product_id.
        /// </summary>
        [Column("currency_type"), Indexed]
        public string CurrencyType { get; set; }
        [Column("amount")]
        public long Amount { get; set; }
        [Column("trader_id")]
        public int TraderId { get; set; }
        [Column("decoration_id")]
        public int DecorationId { get; set; }
    }
}
