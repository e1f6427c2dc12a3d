// Stand-in for Play Billing Library 8 AcknowledgePurchaseResponseListener (binding namespace GooglePlayBilling).
using System.Collections.Generic;

namespace GooglePlayBilling
{
    public partial interface IAcknowledgePurchaseResponseListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        void OnAcknowledgePurchaseResponse(BillingResult billingResult);
    }
}
