namespace Cyrodor.Payment
{
    /// <summary>
    /// A store product as the Play Billing product details describe it; PurchaseType is the store's
    /// product type, "inapp" or "subs".
    /// </summary>
    public class Product : IProduct
    {
        public string ProductId { get; set; }
        public string Price { get; set; }
        public string CurrencyCode { get; set; }
        public long PriceMicros { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string PurchaseType { get; set; }
        public string IntroductoryPrice { get; set; }
        public long IntroductoryPriceCycles { get; set; }
        public long IntroductoryPriceMicros { get; set; }

        /// <summary>
        /// ISO 8601 period of the free trial, e.g. "P1W"; empty when there is none.
        /// </summary>
        public string FreeTrialPeriod { get; set; }

        public bool HasIntroductoryPrice => IntroductoryPriceMicros > 0;
        public bool IsAutoRenewable => PurchaseType == "subs";
        public bool IsFamilyShareable => false;
    }
}
