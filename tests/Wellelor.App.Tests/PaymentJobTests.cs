/*
 * Runs Play billing flows through the app's IPaymentManager against the catalog of the billing
 * client. The static constructor adds a one-time product and a subscription with a free first
 * week. Buy loads one product, starts the purchase and awaits PurchaseCompletedEvent, and Validate
 * accepts signed data for either product. BillingClient.UserPays decides whether a purchase is
 * paid or cancelled, and Buy resets it in finally so later tests start from false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyrodor.Payment;
using Cyrodor.UI.Utils;
using GooglePlayBilling;
using Xunit;

namespace Wellelor.Tests.App
{
    /// <summary>Play billing through the app's payment manager, its flows launched on the app's launcher screen.</summary>
    public class PaymentJobTests
    {
        /// <summary>
        /// Prices are in micros, so 990000 is 0.99 and 4990000 is 4.99. The subscription's first
        /// phase lasts one week (P1W) and runs once, and then the monthly phase repeats without
        /// end.
        /// </summary>
        static PaymentJobTests()
        {
            // The store's products.
            BillingClient.Catalog.Add(new ProductDetails("coins", "inapp", "Coins", "100 coins",
                new ProductDetails.OneTimePurchaseOfferDetails("€0.99", 990000, "EUR"), null));
            BillingClient.Catalog.Add(new ProductDetails("premium", "subs", "Premium", "All music", null,
                new List<ProductDetails.SubscriptionOfferDetails>
                {
                    new ProductDetails.SubscriptionOfferDetails("offer", new ProductDetails.PricingPhases(new List<ProductDetails.PricingPhase>
                    {
                        new ProductDetails.PricingPhase("Free", 0, "EUR", "P1W", 1, ProductDetails.RecurrenceMode.FiniteRecurring),
                        new ProductDetails.PricingPhase("€4.99", 4990000, "EUR", "P1M", 0, ProductDetails.RecurrenceMode.InfiniteRecurring),
                    }))
                }));
        }

        /// <summary>
        /// Succeeds only when the signed JSON names coins or premium and a signature is present;
        /// anything else fails validation.
        /// </summary>
        static Task<ValidationResult> Validate(IProduct product, string signedData, string signature) =>
            Task.FromResult((signedData.Contains("\"productId\":\"coins\"") || signedData.Contains("\"productId\":\"premium\"")) && signature != null ? ValidationResult.Success : ValidationResult.Error);

        static async Task<PaymentArgs> Buy(IPaymentManager payment, bool userPays, string productId = "coins")
        {
            // The second argument requests subscriptions only when buying premium, and the result
            // must hold exactly one product.
            var product = (await payment.LoadProducts(new[] { productId }, productId == "premium")).ProductList.Single();
            var completed = new TaskCompletionSource<PaymentArgs>();
            payment.PurchaseCompletedEvent += args => completed.TrySetResult(args);
            BillingClient.UserPays = userPays;
            try
            {
                payment.BuyProduct(product, Validate);
                // The 5-second WaitAsync turns a purchase that never completes into a timeout
                // failure instead of a hang.
                return await completed.Task.WaitAsync(System.TimeSpan.FromSeconds(5));
            }
            finally
            {
                BillingClient.UserPays = false;
            }
        }

        [Fact]
        public async Task ProductsLoadWithTheirPricesAndTrial()
        {
            var payment = AppHost.Get<IPaymentManager>();

            var subscriptions = await payment.LoadProducts(new[] { "premium", "coins" }, true);
            var unknown = await payment.LoadProducts(new[] { "gold" }, false);

            var premium = subscriptions.ProductList.Single();
            // The subscription's price and micros come from its recurring phase, while the free
            // phase becomes the trial period P1W.
            Assert.Equal(("premium", "€4.99", 4990000L, "P1W", true), (premium.ProductId, premium.Price, premium.PriceMicros, ((Product)premium).FreeTrialPeriod, premium.IsAutoRenewable));
            Assert.Equal(PaymentError.ProductNotAvailable, unknown.PaymentError);
        }

        [Fact]
        public async Task APaidPurchaseIsValidatedAndConsumed()
        {
            var payment = AppHost.Get<IPaymentManager>();

            var args = await Buy(payment, userPays: true);

            Assert.Equal(PaymentError.None, args.PaymentError);
            Assert.Equal("coins", args.ProductId);
            Assert.Contains("purchaseToken", args.PurchaseData);
            // A consumed purchase is no longer in the owned list, so the coins can be bought
            // again.
            Assert.DoesNotContain(BillingClient.Owned, purchase => purchase.Products.Contains("coins"));
        }

        [Fact]
        public async Task ACancelledPurchaseIsReportedAsCancelled()
        {
            var payment = AppHost.Get<IPaymentManager>();

            var args = await Buy(payment, userPays: false);

            Assert.Equal(PaymentError.PaymentCanceled, args.PaymentError);
            Assert.Null(args.PurchaseData);
        }

        [Fact]
        public async Task RestoreFindsNothingThenABoughtSubscription()
        {
            var payment = AppHost.Get<IPaymentManager>();
            async Task<RestoreCompletedType> Restore()
            {
                // A fresh TaskCompletionSource on each call keeps the result of the first restore
                // from answering the second.
                var restored = new TaskCompletionSource<RestoreSubscriptionArgs>();
                payment.RestorePurchaseCompletedEvent += args => restored.TrySetResult(args);
                payment.RestoreSubscription(Validate);
                return (await restored.Task.WaitAsync(System.TimeSpan.FromSeconds(5))).RestoreType;
            }

            // Before any purchase, restore reports nothing to restore; after premium is bought and
            // validated, the same call succeeds.
            Assert.Equal(RestoreCompletedType.NothingToRestore, await Restore());
            Assert.Equal(PaymentError.None, (await Buy(payment, userPays: true, "premium")).PaymentError);
            Assert.Equal(RestoreCompletedType.Success, await Restore());
        }
    }
}
