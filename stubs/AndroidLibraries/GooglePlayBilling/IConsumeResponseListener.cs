// Stand-in for Play Billing Library 8 ConsumeResponseListener (binding namespace GooglePlayBilling).
using System.Collections.Generic;

namespace GooglePlayBilling
{
    public partial interface IConsumeResponseListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        void OnConsumeResponse(BillingResult billingResult, string purchaseToken);
    }
}
