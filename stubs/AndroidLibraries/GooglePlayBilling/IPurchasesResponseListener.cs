// Stand-in for Play Billing Library 8 PurchasesResponseListener (binding namespace GooglePlayBilling).
using System.Collections.Generic;

namespace GooglePlayBilling
{
    public partial interface IPurchasesResponseListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        void OnQueryPurchasesResponse(BillingResult billingResult, IList<Purchase> purchases);
    }
}
