// Stand-in for Play Billing Library 8 BillingClient (binding namespace GooglePlayBilling). The Play
// Store behind it is plain state: the products of Catalog, the purchases Owned by the user, and
// whether the user pays in a purchase flow (UserPays, false unless a test sets it, so a flow
// ends with UserCancelled and nothing is bought). Answers come asynchronously, as from the store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace GooglePlayBilling
{
    public partial class BillingClient : Java.Lang.Object
    {
        public static readonly List<ProductDetails> Catalog = new List<ProductDetails>();
        public static readonly List<Purchase> Owned = new List<Purchase>();
        public static bool UserPays { get; set; }

        IPurchasesUpdatedListener purchasesUpdatedListener;
        bool connected;

        public static Builder NewBuilder(global::Android.Content.Context context) => new Builder();

        public bool IsReady => connected;

        public void StartConnection(IBillingClientStateListener listener)
        {
            // Connection is marked at once and setup always reports Ok here, while the library can
            // report setup failures.
            connected = true;
            Task.Run(() => listener.OnBillingSetupFinished(new BillingResult(BillingResponseCode.Ok)));
        }

        public void EndConnection() => connected = false;

        public void QueryProductDetailsAsync(QueryProductDetailsParams queryParams, IProductDetailsResponseListener listener)
        {
            var found = Catalog.Where(d => queryParams.ProductList.Any(p => p.ProductId == d.ProductId && p.ProductType == d.ProductType)).ToList();
            Answer(() => listener.OnProductDetailsResponse(new BillingResult(BillingResponseCode.Ok), new QueryProductDetailsResult(found)),
                () => listener.OnProductDetailsResponse(Disconnected(), null));
        }

        public BillingResult LaunchBillingFlow(global::Android.App.Activity activity, BillingFlowParams flowParams)
        {
            if (!connected)
                return Disconnected();
            // Only the first product is used here, and its offer token is ignored.
            var product = flowParams.ProductDetailsParamsList[0].ProductDetails;
            lock (Owned)
            {
                if (Owned.Any(p => p.Products.Contains(product.ProductId)))
                    return new BillingResult(BillingResponseCode.ItemAlreadyOwned);
            }
            var paid = UserPays;
            Task.Run(() =>
            {
                if (!paid)
                {
                    purchasesUpdatedListener.OnPurchasesUpdated(new BillingResult(BillingResponseCode.UserCancelled), null);
                    return;
                }
                var json = $"{{\"orderId\":\"GPA.{Guid.NewGuid():N}\",\"packageName\":\"com.cyrodor.wellelor\",\"productId\":\"{product.ProductId}\","
                    + $"\"purchaseTime\":{DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()},\"purchaseState\":0,\"purchaseToken\":\"{Guid.NewGuid():N}\",\"acknowledged\":false}}";
                // The signature is a plain SHA-256 hash of the JSON, not a Play signature, so
                // checking it against the app's license key fails.
                var purchase = new Purchase(json, Convert.ToBase64String(SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(json))));
                lock (Owned)
                    Owned.Add(purchase);
                purchasesUpdatedListener.OnPurchasesUpdated(new BillingResult(BillingResponseCode.Ok), new List<Purchase> { purchase });
            });
            return new BillingResult(BillingResponseCode.Ok);
        }

        public void QueryPurchasesAsync(QueryPurchasesParams queryParams, IPurchasesResponseListener listener)
        {
            List<Purchase> purchases;
            lock (Owned)
                purchases = Owned.Where(p => Catalog.Any(d => d.ProductType == queryParams.ProductType && p.Products.Contains(d.ProductId))).ToList();
            Answer(() => listener.OnQueryPurchasesResponse(new BillingResult(BillingResponseCode.Ok), purchases),
                () => listener.OnQueryPurchasesResponse(Disconnected(), new List<Purchase>()));
        }

        public void AcknowledgePurchase(AcknowledgePurchaseParams ackParams, IAcknowledgePurchaseResponseListener listener)
        {
            Purchase purchase;
            lock (Owned)
                purchase = Owned.FirstOrDefault(p => p.PurchaseToken == ackParams.PurchaseToken);
            // The purchase is marked acknowledged even when disconnected, though the listener then
            // gets ServiceDisconnected.
            if (purchase != null)
                purchase.IsAcknowledged = true;
            Answer(() => listener.OnAcknowledgePurchaseResponse(new BillingResult(purchase != null ? BillingResponseCode.Ok : BillingResponseCode.ItemNotOwned)),
                () => listener.OnAcknowledgePurchaseResponse(Disconnected()));
        }

        public void ConsumeAsync(ConsumeParams consumeParams, IConsumeResponseListener listener)
        {
            int removed;
            // Play refuses to consume a subscription: it stays owned, to be acknowledged.
            lock (Owned)
                removed = connected ? Owned.RemoveAll(p => p.PurchaseToken == consumeParams.PurchaseToken
                    && !Catalog.Any(d => d.ProductType == "subs" && p.Products.Contains(d.ProductId))) : 0;
            Answer(() => listener.OnConsumeResponse(new BillingResult(removed > 0 ? BillingResponseCode.Ok : BillingResponseCode.ItemNotOwned), consumeParams.PurchaseToken),
                () => listener.OnConsumeResponse(Disconnected(), consumeParams.PurchaseToken));
        }

        void Answer(Action answer, Action whenDisconnected)
        {
            var isConnected = connected;
            Task.Run(isConnected ? answer : whenDisconnected);
        }

        static BillingResult Disconnected() => new BillingResult(BillingResponseCode.ServiceDisconnected, "Service disconnected");

        public partial class Builder : Java.Lang.Object
        {
            readonly BillingClient client = new BillingClient();

            public Builder EnablePendingPurchases(PendingPurchasesParams pendingPurchasesParams) => this;

            public Builder SetListener(IPurchasesUpdatedListener listener)
            {
                client.purchasesUpdatedListener = listener;
                return this;
            }

            /// <summary>
            /// Build checks nothing here, while the library's build throws when no
            /// purchases-updated listener is set or pending purchases are not enabled.
            /// </summary>
            public BillingClient Build() => client;
        }
    }
}
