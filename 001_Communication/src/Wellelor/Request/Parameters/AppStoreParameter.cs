/*
 * Carries App Store purchase data and writes it into a CreateStoreSubscriptionRequest, replacing
 * any app store parameters block already set there.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    class AppStoreParameter
    {
        public string PurchaseData { get; set; }

        public void FillProto(ref CreateStoreSubscriptionRequest proto)
        {
            proto.app_store_parameters = new GAppStoreParameters {purchase_data = PurchaseData };
        }
    }
}
