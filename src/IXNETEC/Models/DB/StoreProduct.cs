/*
 * Maps rows of store_product, each a store item with a name, an indexed product type, an amount
 * and bonus, a SKU, a purchase type and cost, an icon, a bundle duration and value, a display
 * sequence, an enabled flag and a purchase cooldown.
 */
using SQLite4Unity3d;
using Melsatra.Data;

namespace IXNETEC.Models.DB
{
    [Table("store_product")]
    public class StoreProduct : IDataAccessObject
    {
        [PrimaryKey, AutoIncrement, Column("store_product_id")]
        public int StoreProductId { get; set; }

        [Column("name")]
        public string Name { get; set; }

        /// <summary>
        /// Indexed when the table is created, so lookups by product type can use the index.
        /// </summary>
        [Column("product_type"), Indexed]
        public string ProductType { get; set; }

        [Column("duration")]
        public int Duration { get; set; }

        /// <summary>
        /// Amount is long, stored as a 64-bit SQLite integer.
        /// </summary>
        [Column("amount")]
        public long Amount { get; set; }

        [Column("bonus")]
        public string Bonus { get; set; }

        [Column("description")]
        public string Description { get; set; }

        [Column("sku")]
        public string Sku { get; set; }

        [Column("purchase_type")]
        public string PurchaseType { get; set; }

        /// <summary>
        /// Purchase cost is a float, so a fractional price is stored as REAL and not as an exact
        /// decimal.
        /// </summary>
        [Column("purchase_cost")]
        public float PurchaseCost { get; set; }

        [Column("icon")]
        public string Icon { get; set; }

        [Column("bundle_duration")]
        public int BundleDuration { get; set; }

        [Column("bundle_value")]
        public string BundleValue { get; set; }

        [Column("sequence")]
        public int Sequence { get; set; }

        /// <summary>
        /// Stored as the integers 0 and 1.
        /// </summary>
        [Column("is_enabled")]
        public bool IsEnabled { get; set; }

        [Column("purchase_cooldown")]
        public int PurchaseCooldown { get; set; }
    }
}
