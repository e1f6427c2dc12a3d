/*
 * Carries Play Store purchase data together with its signature and writes both into a
 * subscription-creation request's play store parameters block.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    class PlayStoreParameter
    {
        public string PurchaseData { get; set; }
        public string Signature { get; set; }

        public void FillProto(ref CreateStoreSubscriptionRequest proto)
        {
            proto.play_store_parameters = new GPlayStoreParameters { purchase_data = PurchaseData, signature = Signature };
        }
    }
}
