// Stand-in for Play Billing Library 8 ProductDetailsResponseListener (binding namespace GooglePlayBilling).
using System.Collections.Generic;

namespace GooglePlayBilling
{
    public partial interface IProductDetailsResponseListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        void OnProductDetailsResponse(BillingResult billingResult, QueryProductDetailsResult productDetailsResult);
    }
}
