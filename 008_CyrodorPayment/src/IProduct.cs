namespace Cyrodor.Payment
{
    /// <summary>
    /// Product contract for each platform
    /// </summary>
    public interface IProduct
    {
        /// <summary>
        /// Product identifier
        /// </summary>
        string ProductId { get; }
        /// <summary>
        /// Local price of the product
        /// </summary>
        string Price { get; }
        /// <summary>
        /// The currency code in ISO 4217
        /// </summary>
        string CurrencyCode { get; }
        /// <summary>
        /// Price in micro unit of the currency
        /// </summary>
        long PriceMicros { get; }
        /// <summary>
        /// Product title
        /// </summary>
        string Title { get; }
        /// <summary>
        /// Product description
        /// </summary>
        string Description { get; }
        /// <summary>
        /// Indicates if this product is in a Introductory Price period
        /// </summary>
        bool HasIntroductoryPrice { get; }
        /// <summary>
        /// Introductory Price local
        /// </summary>
        string IntroductoryPrice { get; }
        /// <summary>
        /// Number of cycles with the introductory price
        /// </summary>
        long IntroductoryPriceCycles { get; }
        /// <summary>
        /// Introductory price in micro unit of the currency
        /// </summary>
        long IntroductoryPriceMicros { get; }
        /// <summary>
        /// Indicate if is a automatic renewable product
        /// </summary>
        bool IsAutoRenewable { get; }
        /// <summary>
        /// Indicates if a family member can access this product.
        /// Sharing eligibility is product specific. 
        /// Some products support sharing while other products do not, 
        /// for reasons such as time-scope. Storefront configuration 
        /// also impacts the sharing status of a product.
        /// </summary>
        bool IsFamilyShareable { get; }
    }
}
