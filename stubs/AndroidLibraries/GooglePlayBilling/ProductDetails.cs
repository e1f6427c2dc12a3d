// Stand-in for Play Billing Library 8 ProductDetails (binding namespace GooglePlayBilling): a
// product of the store's catalog with its one-time offer or its subscription offers.
using System.Collections.Generic;

namespace GooglePlayBilling
{
    public partial class ProductDetails : Java.Lang.Object
    {
        readonly OneTimePurchaseOfferDetails oneTimeOffer;
        readonly IList<SubscriptionOfferDetails> subscriptionOffers;

        /// <summary>
        /// The library builds product details from the store's JSON and has no public constructor;
        /// here they are built directly, and the offers are returned as given, null included.
        /// </summary>
        public ProductDetails(string productId, string productType, string title, string description,
            OneTimePurchaseOfferDetails oneTimeOffer, IList<SubscriptionOfferDetails> subscriptionOffers)
        {
            ProductId = productId;
            ProductType = productType;
            Title = title;
            Description = description;
            this.oneTimeOffer = oneTimeOffer;
            this.subscriptionOffers = subscriptionOffers;
        }

        public string ProductId { get; }
        public string ProductType { get; }
        public string Title { get; }
        public string Description { get; }

        public OneTimePurchaseOfferDetails GetOneTimePurchaseOfferDetails() => oneTimeOffer;

        public IList<SubscriptionOfferDetails> GetSubscriptionOfferDetails() => subscriptionOffers;

        public partial class OneTimePurchaseOfferDetails : Java.Lang.Object
        {
            public OneTimePurchaseOfferDetails(string formattedPrice, long priceAmountMicros, string priceCurrencyCode)
            {
                FormattedPrice = formattedPrice;
                PriceAmountMicros = priceAmountMicros;
                PriceCurrencyCode = priceCurrencyCode;
            }

            public string FormattedPrice { get; }
            public long PriceAmountMicros { get; }
            public string PriceCurrencyCode { get; }
        }

        public partial class SubscriptionOfferDetails : Java.Lang.Object
        {
            /// <summary>
            /// The library's offer also carries its base plan id, offer id and tags, which are not
            /// kept here.
            /// </summary>
            public SubscriptionOfferDetails(string offerToken, PricingPhases pricingPhases)
            {
                OfferToken = offerToken;
                PricingPhases = pricingPhases;
            }

            public string OfferToken { get; }
            public PricingPhases PricingPhases { get; }
        }

        public partial class PricingPhases : Java.Lang.Object
        {
            public PricingPhases(IList<PricingPhase> pricingPhaseList) { PricingPhaseList = pricingPhaseList; }

            public IList<PricingPhase> PricingPhaseList { get; }
        }

        public partial class PricingPhase : Java.Lang.Object
        {
            public PricingPhase(string formattedPrice, long priceAmountMicros, string priceCurrencyCode, string billingPeriod, int billingCycleCount, int recurrenceMode)
            {
                FormattedPrice = formattedPrice;
                PriceAmountMicros = priceAmountMicros;
                PriceCurrencyCode = priceCurrencyCode;
                BillingPeriod = billingPeriod;
                BillingCycleCount = billingCycleCount;
                RecurrenceMode = recurrenceMode;
            }

            public string FormattedPrice { get; }
            public long PriceAmountMicros { get; }
            public string PriceCurrencyCode { get; }
            public string BillingPeriod { get; }
            public int BillingCycleCount { get; }
            public int RecurrenceMode { get; }
        }

        public static partial class RecurrenceMode
        {
            public const int InfiniteRecurring = 1;
            public const int FiniteRecurring = 2;
            public const int NonRecurring = 3;
        }
    }
}
