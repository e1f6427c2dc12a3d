/*
 * Turns the callback-based Google Play Billing client into awaitable tasks. Connect must run
 * first, since it builds the billingClient that every other request uses and registers this object
 * as the listener for setup and purchase updates. Connect, GetLastPurchase, GetProducts and
 * Purchase each store a TaskCompletionSource in a field, and the matching callback on this object
 * completes it. Acknowledge and consume instead pass a small listener object that holds its own
 * source. Product details from every query are cached in currentProductDetails, so Purchase only
 * works for ids that an earlier GetProducts call returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using GooglePlayBilling;
using Cyrodor.UI.Utils;

namespace Cyrodor.Payment
{
    public class BillingManager : Java.Lang.Object, IBillingClientStateListener, IProductDetailsResponseListener, IPurchasesUpdatedListener, IPurchasesResponseListener
    {
        /// <summary>
        /// Supplies the Android activity used both to build the client in Connect and to launch the
        /// purchase flow.
        /// </summary>
        private readonly IActivityService activityService;
        /// <summary>
        /// Null until Connect runs and set back to null by Disconnect; the request methods
        /// dereference it without checking.
        /// </summary>
        private BillingClient billingClient;
        /// <summary>
        /// Completed by OnBillingSetupFinished; replaced on each Connect call.
        /// </summary>
        private TaskCompletionSource<bool> tcsConnect;
        /// <summary>
        /// Completed by OnQueryPurchasesResponse; a second GetLastPurchase before the callback
        /// replaces it, so only the latest task is completed.
        /// </summary>
        private TaskCompletionSource<Purchase> tcsLastPurchase;
        /// <summary>
        /// Completed by OnProductDetailsResponse; holds only the most recent GetProducts request.
        /// </summary>
        private TaskCompletionSource<RequestProductsResult> tcsProducts;
        /// <summary>
        /// Completed by OnPurchasesUpdated; stays null until the first Purchase call that finds
        /// cached details.
        /// </summary>
        private TaskCompletionSource<Purchase> tcsPurchase;
        /// <summary>
        /// Grows with every product details response and has no de-duplication, so a repeated query
        /// adds the same id again; Purchase takes the first match. Only Disconnect empties it.
        /// </summary>
        private List<ProductDetails> currentProductDetails = new List<ProductDetails>();

        public BillingManager(IActivityService activityService)
        {
            // Rejects a null service at construction so later uses of Activity cannot fail on a
            // null reference.
            this.activityService = activityService ?? throw new ArgumentNullException(nameof(activityService));
        }

        /// <summary>
        /// Acknowledges the purchase.
        /// </summary>
        /// <returns>The purchase.</returns>
        /// <param name="purchase">Purchase.</param>
        public async Task<BillingResult> AcknowledgePurchase(Purchase purchase)
        {
            // The returned BillingResult is passed through unchanged, so a failed acknowledgement
            // does not throw; the caller must check its ResponseCode.
            AcknowledgePurchaseParams.Builder builder = AcknowledgePurchaseParams.NewBuilder();
            builder.SetPurchaseToken(purchase.PurchaseToken);

            // A fresh source for each call lets several acknowledgements run at once without
            // sharing a field.
            TaskCompletionSource<BillingResult> tcs = new();
            AcknowledgePurchaseParams ackPurchaseParams = builder.Build();
            AcknowledgePurchaseResponseListener acknowledgePurchaseResponseListener = new(tcs);
            billingClient.AcknowledgePurchase(ackPurchaseParams, acknowledgePurchaseResponseListener);
            return await tcs.Task;
        }

        /// <summary>
        /// Consumes the purchase.
        /// </summary>
        /// <returns>The purchase.</returns>
        /// <param name="purchase">Purchase.</param>
        public async Task<BillingResult> ConsumePurchase(Purchase purchase)
        {
            // Like AcknowledgePurchase, the raw BillingResult comes back without being turned into
            // an exception, and the listener ignores the token the client reports.
            ConsumeParams.Builder consumeParamsBuilder = ConsumeParams.NewBuilder();
            consumeParamsBuilder.SetPurchaseToken(purchase.PurchaseToken);

            TaskCompletionSource<BillingResult>? tcs = new();
            ConsumeParams consumeParams = consumeParamsBuilder.Build();
            ConsumeResponseListener? consumeResponseListener = new(tcs);
            billingClient.ConsumeAsync(consumeParams, consumeResponseListener);
            return await tcs.Task;
        }

        /// <summary>
        /// Connect this instance.
        /// </summary>
        /// <returns>The connect.</returns>
        public Task<bool> Connect()
        {
            // The source is stored before StartConnection so OnBillingSetupFinished can find it.
            // The task completes with true on an Ok setup and otherwise faults with a
            // BillingException, so it never completes with false.
            TaskCompletionSource<bool> tcs = new();
            tcsConnect = tcs;
            PendingPurchasesParams pendingPurchasesParams = PendingPurchasesParams.NewBuilder()
                .EnableOneTimeProducts()
                .Build();
            // Passing this to SetListener sends every purchase update from the client to
            // OnPurchasesUpdated, including updates that arrive when no Purchase call is pending.
            billingClient = BillingClient.NewBuilder(activityService.Activity)
                .EnablePendingPurchases(pendingPurchasesParams)
                .SetListener(this)
                .Build();
            billingClient.StartConnection(this);
            return tcs.Task;
        }

        /// <summary>
        /// Disconnect this instance.
        /// </summary>
        /// <returns>The disconnect.</returns>
        public bool Disconnect()
        {
            // The null check makes Disconnect safe to call repeatedly, including from Dispose; it
            // always returns true.
            if (billingClient != null)
            {
                billingClient.EndConnection();
                billingClient = null;
            }

            // After this, Purchase finds no cached details until GetProducts runs again, and
            // returns a completed null task instead.
            currentProductDetails.Clear();
            return true;
        }

        /// <summary>
        /// Gets the last purchase.
        /// </summary>
        /// <returns>The last purchase.</returns>
        /// <param name="itemType">Item type.</param>
        public Task<Purchase> GetLastPurchase(string itemType)
        {
            // Queries purchases of the given product type; the callback completes the task with
            // the one that has the latest PurchaseTime, or with null when there are none.
            TaskCompletionSource<Purchase> tcs = new();
            tcsLastPurchase = tcs;
            QueryPurchasesParams queryPurchasesParams = QueryPurchasesParams.NewBuilder()
                .SetProductType(itemType)
                .Build();
            billingClient.QueryPurchasesAsync(queryPurchasesParams, this);
            return tcs.Task;
        }

        /// <summary>
        /// Gets the products.
        /// </summary>
        /// <returns>The products.</returns>
        /// <param name="productIds">Product identifiers.</param>
        /// <param name="itemType">Item type.</param>
        public Task<RequestProductsResult> GetProducts(IList<string> productIds, string itemType)
        {
            // Each id becomes one product entry, and all of them share the same itemType, so
            // one-time and subscription products need separate calls.
            TaskCompletionSource<RequestProductsResult>? tcs = tcsProducts = new();
            List<QueryProductDetailsParams.Product>? productList = productIds
                .Select(productId => QueryProductDetailsParams.Product.NewBuilder()
                    .SetProductId(productId)
                    .SetProductType(itemType)
                    .Build())
                .ToList();
            QueryProductDetailsParams? queryProductDetailsParams = QueryProductDetailsParams.NewBuilder()
                .SetProductList(productList)
                .Build();
            billingClient.QueryProductDetailsAsync(queryProductDetailsParams, this);
            return tcs.Task;
        }

        /// <summary>
        /// Raises the billing service disconnected event.
        /// </summary>
        public void OnBillingServiceDisconnected()
        {
        }

        /// <summary>
        /// Raises the billing setup finished event.
        /// </summary>
        /// <param name="billingResult">Billing result.</param>
        public void OnBillingSetupFinished(BillingResult billingResult)
        {
            // TrySet calls are used so that a second setup callback finds the task already
            // completed and does not throw.
            try
            {
                if (billingResult.ResponseCode == BillingResponseCode.Ok)
                {
                    tcsConnect?.TrySetResult(true);
                }
                else
                {
                    // ResponseCode is not Ok here, so GetErrorCode returns a non-null exception;
                    // for example code 3 becomes AndroidStoreNotAvailable.
                    BillingException ex = BillingException.GetErrorCode(billingResult.ResponseCode);
                    tcsConnect?.TrySetException(ex);
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading the result also faults the pending connect task, so
                // awaiting callers are not left waiting.
                tcsConnect?.TrySetException(ex);
            }
        }

        /// <summary>
        /// Raises the purchases updated event.
        /// </summary>
        /// <param name="billingResult">Billing result.</param>
        /// <param name="purchases">Purchases.</param>
        public void OnPurchasesUpdated(BillingResult billingResult, IList<Purchase> purchases)
        {
            try
            {
                // Code 1 (user canceled) maps to PaymentCanceled. On Ok the task gets the newest
                // purchase in the list, or null if the list is empty or null. Without a pending
                // Purchase, the null-conditional calls drop the update.
                BillingException? ex = BillingException.GetErrorCode(billingResult.ResponseCode);
                if (ex != null)
                    tcsPurchase?.TrySetException(ex);
                else
                    tcsPurchase?.TrySetResult(GetLastPurchase(purchases));
            }
            catch (Exception ex)
            {
                tcsPurchase?.TrySetException(ex);
            }
        }

        /// <summary>
        /// Raises the query purchases response event.
        /// </summary>
        /// <param name="billingResult">Billing result.</param>
        /// <param name="purchases">Purchases.</param>
        public void OnQueryPurchasesResponse(BillingResult billingResult, IList<Purchase> purchases)
        {
            try
            {
                // Same mapping as the purchase flow; an Ok response with no purchases completes
                // the task with null rather than failing.
                BillingException ex = BillingException.GetErrorCode(billingResult.ResponseCode);
                if (ex != null)
                    tcsLastPurchase?.TrySetException(ex);
                else
                    tcsLastPurchase?.TrySetResult(GetLastPurchase(purchases));
            }
            catch (Exception ex)
            {
                tcsLastPurchase?.TrySetException(ex);
            }
        }

        /// <summary>
        /// Raises the products response event.
        /// </summary>
        /// <param name="billingResult">Billing result.</param>
        /// <param name="productDetailsResult">query results</param>
        public void OnProductDetailsResponse(BillingResult billingResult, QueryProductDetailsResult productDetailsResult)
        {
            try
            {
                // A null query result is treated as an empty list, so the Ok branch reports
                // ProductNotAvailable instead of throwing.
                List<IProduct> products = new();
                IList<ProductDetails> details = productDetailsResult?.ProductDetailsList ?? new List<ProductDetails>();

                // Details are cached before the response code is checked, so any details sent with
                // a non-Ok response are still available to Purchase.
                currentProductDetails.AddRange(details);

                if (billingResult.ResponseCode == BillingResponseCode.Ok)
                {
                    // An Ok response with no details is not an error on the task: it completes
                    // with an empty list and PaymentError set to ProductNotAvailable.
                    if (details.Count > 0)
                    {
                        foreach (ProductDetails skuDetail in details)
                        {
                            string description = skuDetail.Description;
                            string title = skuDetail.Title;
                            string productId = skuDetail.ProductId;
                            string type = skuDetail.ProductType;

                            // A one-time offer gives an entry whose introductory and free-trial
                            // fields are zero or empty.
                            ProductDetails.OneTimePurchaseOfferDetails oneTimePurchaseOfferDetails = skuDetail.GetOneTimePurchaseOfferDetails();
                            if (oneTimePurchaseOfferDetails != null)
                            {
                                products.Add(new Product
                                {
                                    Description = description,
                                    CurrencyCode = oneTimePurchaseOfferDetails.PriceCurrencyCode,
                                    IntroductoryPriceMicros = 0,
                                    PriceMicros = oneTimePurchaseOfferDetails.PriceAmountMicros,
                                    ProductId = productId,
                                    Title = title,
                                    Price = oneTimePurchaseOfferDetails.FormattedPrice,
                                    PurchaseType = type,
                                    IntroductoryPrice = "",
                                    IntroductoryPriceCycles = 0,
                                    FreeTrialPeriod = "",
                                });
                            }

                            // A product can add a second entry when it also has subscription
                            // offers; only the first offer is read.
                            IList<ProductDetails.SubscriptionOfferDetails> offerDetails = skuDetail.GetSubscriptionOfferDetails();
                            if (offerDetails is { Count: > 0 })
                            {
                                ProductDetails.SubscriptionOfferDetails subscriptionOfferDetails = offerDetails.First();

                                string price = "";
                                long priceMicros = 0;
                                string currency = "";
                                string freeTrial = "";
                                string introductoryPrice = "";
                                long introductoryPriceMicros = 0;
                                int cycleCount = 0;
                                // Phases are classified in order and a later phase overwrites an
                                // earlier one of the same kind. Example: phases FiniteRecurring at
                                // 0 micros with period P1W, FiniteRecurring at 990000 micros for 3
                                // cycles, then InfiniteRecurring at 4990000 give freeTrial P1W,
                                // introductoryPriceMicros 990000, cycleCount 3 and priceMicros
                                // 4990000, that is 4.99 in the currency.
                                IList<ProductDetails.PricingPhase>? phases = subscriptionOfferDetails?.PricingPhases?.PricingPhaseList;
                                if (phases != null)
                                {
                                    foreach (ProductDetails.PricingPhase? phase in phases)
                                    {
                                        /* From the API documentation:
                                        * RECURRING = recurring phase. 
                                        * DISCOUNTED = discounted recurring phase. 
                                        * FINITE_RECURRING = finite recurring phase.
                                        */

                                        if (phase.RecurrenceMode == ProductDetails.RecurrenceMode.FiniteRecurring)
                                        {
                                            // A finite phase at zero price is read as a free
                                            // trial, so only its billing period is kept.
                                            if (phase.PriceAmountMicros == 0)
                                            {
                                                freeTrial = phase.BillingPeriod;
                                            }
                                            else
                                            {
                                                introductoryPrice = phase.FormattedPrice;
                                                introductoryPriceMicros = phase.PriceAmountMicros;
                                                cycleCount = phase.BillingCycleCount;
                                            }
                                        }
                                        else
                                        {
                                            // Only non-finite phases set currency, so an offer
                                            // made only of finite phases produces an entry with an
                                            // empty price and currency.
                                            price = phase.FormattedPrice;
                                            priceMicros = phase.PriceAmountMicros;
                                            currency = phase.PriceCurrencyCode;

                                        }
                                    }
                                }

                                products.Add(new Product
                                {
                                    Description = description,
                                    CurrencyCode = currency,
                                    IntroductoryPriceMicros = introductoryPriceMicros,
                                    PriceMicros = priceMicros,
                                    ProductId = productId,
                                    Title = title,
                                    Price = price,
                                    PurchaseType = type,
                                    IntroductoryPrice = introductoryPrice,
                                    IntroductoryPriceCycles = cycleCount,
                                    FreeTrialPeriod = freeTrial
                                });
                            }
                        }
                        // PaymentError is left at the enum's default value when products were
                        // found.
                        tcsProducts?.TrySetResult(new RequestProductsResult { ProductList = products });
                    }
                    else
                    {
                        tcsProducts?.TrySetResult(new RequestProductsResult
                        {
                            ProductList = products,
                            PaymentError = PaymentError.ProductNotAvailable
                        });
                    }
                }
                else
                {
                    // The response code is not Ok, so the exception is non-null and the products
                    // task faults.
                    BillingException ex = BillingException.GetErrorCode(billingResult.ResponseCode);
                    tcsProducts?.TrySetException(ex);
                }
            }
            catch (Exception ex)
            {
                // Any exception while mapping details also faults the task, so the awaiting caller
                // always gets an outcome.
                tcsProducts?.TrySetException(ex);
            }
        }

        /// <summary>
        /// Purchase the specified productId.
        /// </summary>
        /// <returns>The purchase.</returns>
        /// <param name="productId">Product identifier.</param>
        public Task<Purchase> Purchase(string productId)
        {
            // Uses details cached by earlier GetProducts calls. An unknown id launches nothing and
            // returns a completed task with null, not an error.
            ProductDetails? productDetails = currentProductDetails.FirstOrDefault(details => details.ProductId == productId);
            if (productDetails != null)
            {
                // Stored before launching so OnPurchasesUpdated can complete this task when the
                // store reports the result.
                TaskCompletionSource<Purchase> tcs = tcsPurchase = new TaskCompletionSource<Purchase>();

                // Subscriptions use the first offer's token. A one-time product has no
                // subscription offers, so the token becomes an empty string.
                String offerToken = productDetails.GetSubscriptionOfferDetails()?.FirstOrDefault()?.OfferToken ?? "";

                List<BillingFlowParams.ProductDetailsParams>? productDetailsParamsList = new()
                {
                    BillingFlowParams.ProductDetailsParams.NewBuilder()
                        // retrieve a value for "productDetails" by calling queryProductDetailsAsync()
                        .SetProductDetails(productDetails)
                        // to get an offer token, call ProductDetails.getSubscriptionOfferDetails()
                        // for a list of offers that are available to the user
                        .SetOfferToken(offerToken)
                        .Build()
                };

                BillingFlowParams billingFlowParams = BillingFlowParams.NewBuilder()
                    .SetProductDetailsParamsList(productDetailsParamsList)
                    .Build();

                // An Ok result only means the purchase screen was shown; the purchase itself
                // arrives later through OnPurchasesUpdated.
                BillingResult result = billingClient.LaunchBillingFlow(activityService.Activity, billingFlowParams);
                // Any other launch code (e.g. item already owned) fails the task with its error;
                // it was dropped and reported as the store not being available.
                if (result.ResponseCode == BillingResponseCode.Ok)
                    return tcs.Task;
                // The code is not Ok, so GetErrorCode returns a mapped exception, such as
                // ProductAlreadyOwn for code 7.
                return Task.FromException<Purchase>(BillingException.GetErrorCode(result.ResponseCode));
            }
            return Task.FromResult<Purchase>(null);
        }

        /// <summary>
        /// Releases the resources used by this instance.
        /// </summary>
        /// <param name="disposing">If set to <c>true</c> disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Disconnect runs whether or not disposing is true, so the client connection also ends
            // on the finalizer path.
            base.Dispose(disposing);
            Disconnect();
        }

        /// <summary>
        /// Picks the purchase with the greatest PurchaseTime; for times 1000 and 2000 it returns
        /// the second. A null or empty list gives null.
        /// </summary>
        private Purchase GetLastPurchase(IList<Purchase> purchases)
        {
            if (purchases != null && purchases.Count > 0)
            {
                return purchases.OrderByDescending(p => p.PurchaseTime).First();
            }
            return null;
        }
    }

    /// <summary>
    /// Completes its own source with whatever BillingResult arrives, error codes included, so
    /// AcknowledgePurchase's task never faults from here.
    /// </summary>
    class AcknowledgePurchaseResponseListener : Java.Lang.Object, IAcknowledgePurchaseResponseListener
    {
        readonly TaskCompletionSource<BillingResult> tcs;
        public AcknowledgePurchaseResponseListener(TaskCompletionSource<BillingResult> tcs)
        {
            this.tcs = tcs;
        }
        public void OnAcknowledgePurchaseResponse(BillingResult billingResult)
        {
            tcs.TrySetResult(billingResult);
        }
    }

    /// <summary>
    /// Works like the acknowledge listener; the purchaseToken argument is ignored and only the
    /// BillingResult is passed on.
    /// </summary>
    class ConsumeResponseListener : Java.Lang.Object, IConsumeResponseListener
    {
        readonly TaskCompletionSource<BillingResult> tcs;
        public ConsumeResponseListener(TaskCompletionSource<BillingResult> tcs)
        {
            this.tcs = tcs;
        }
        public void OnConsumeResponse(BillingResult billingResult, string purchaseToken)
        {
            tcs.TrySetResult(billingResult);
        }
    }
}
