/*
 * Turns the store products response into a StoreAvailableProducts model. One-time purchase
 * products and subscription products are each converted to SubscriptionProduct entries and added
 * to two separate lists, in response order. Entries whose product name is empty or null are
 * skipped, and unset optional fields get default values.
 */
using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;
using System.Collections.Generic;

namespace Communication.Wellelor.Request.Parser
{
    class GetStoreAvailableProductsParser : ProtoParser<GetStoreAvailableProductswithTrialsResponse>
    {
        protected override DataModel Parse(GetStoreAvailableProductswithTrialsResponse response)
        {
            var storeAvailableProducts = new StoreAvailableProducts();

            // A null response yields an empty StoreAvailableProducts rather than an error.
            if (response != null)
            {
                foreach (AvailableProduct nonSubscriptionProduct in response.purchase_product)
                {
                    AddProductToProductList(storeAvailableProducts.NonSubscriptionProducts, nonSubscriptionProduct);
                }

                foreach (AvailableProduct subscriptionProduct in response.subscription_product)
                {
                    AddProductToProductList(storeAvailableProducts.SubscriptionProducts, subscriptionProduct);
                }
            }

            return storeAvailableProducts;
        }

        private static void AddProductToProductList(ICollection<SubscriptionProduct> productList, AvailableProduct product)
        {
            // Entries without a product name are dropped, since that name becomes the ProductId.
            if (!string.IsNullOrEmpty(product.product_name))
            {
                // Optional fields fall back when their Specified flag is false: durations become
                // 0, IsTrial becomes false and the URL becomes an empty string; for example, an
                // unset trial duration gives a TrialDurationInSec of 0.
                var subscriptionProduct = new SubscriptionProduct()
                {
                    DurationInSec = product.duration_in_secSpecified ? product.duration_in_sec : 0,
                    IsTrial = product.is_trialSpecified && product.is_trial,
                    ProductId = product.product_name,
                    TrialDurationInSec = product.trial_duration_in_secSpecified ? product.trial_duration_in_sec : 0,
                    SubscriptionUrl = product.subscription_urlSpecified ? product.subscription_url : ""
                };

                productList.Add(subscriptionProduct);
            }
        }
    }
}
