/*
 * Holds three attribution ids that StoreSubscriptionParameter.FillProto copies into
 * GAppsflyerParameters.
 */
using Communication.Wellelor.Request;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    public class AppsflyerParameter
    {
        public string AdvertisingId { get; set; }
        public string AppsflyerId { get; set; }
        public string VendorId { get; set; }
    }
}
