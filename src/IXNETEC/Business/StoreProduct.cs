namespace IXNETEC.Business
{
    public class StoreProduct
    {
        public int StoreProductId { get; set; }
        public string Name { get; set; }
        public string Sku { get; set; }

        /// <summary>
        /// Only "IAP" products are bought through the store.
        /// </summary>
        public string PurchaseType { get; set; }
        public float PurchaseCost { get; set; }
    }

    /// <summary>
    /// One currency amount that buying the product grants.
    /// </summary>
    public class StoreProductBundle
    {
        public string CurrencyType { get; set; }
        public long Amount { get; set; }
    }
}
