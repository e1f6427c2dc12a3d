// Stand-in for Play Billing Library 8 BillingClientStateListener (binding namespace GooglePlayBilling).
using System.Collections.Generic;

namespace GooglePlayBilling
{
    public partial interface IBillingClientStateListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        void OnBillingServiceDisconnected();
        void OnBillingSetupFinished(BillingResult billingResult);
    }
}
