// Stand-in for Play Billing Library 8 PurchasesUpdatedListener (binding namespace GooglePlayBilling).
using System.Collections.Generic;

namespace GooglePlayBilling
{
    public partial interface IPurchasesUpdatedListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        void OnPurchasesUpdated(BillingResult billingResult, IList<Purchase> purchases);
    }
}
