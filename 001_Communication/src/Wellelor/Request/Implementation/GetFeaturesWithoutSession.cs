/*
 * Builds a GetFeaturesWithoutSessionRequest that carries no session token, only a request context
 * holding the optional client IP and mobile network name. It reports IsSessionDependant as false.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetFeaturesWithoutSession : BaseRequest
    {
        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override bool IsSessionDependant
        {
            get { return false; }
        }

        public override string Path
        {
            get { return "GetFeaturesWithoutSession"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }
        public string ClientIPAdress { get; set; }
        public string MobileNetworkName { get; set; }

        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetFeaturesWithoutSessionRequest();
            // The context object is attached even when both strings are null or empty; in that
            // case it holds neither field.
            var requestContext = new GRequestContext();
            // Each field is set only for a non-empty value. For example, ClientIPAdress "" with
            // MobileNetworkName "net" sets mobile_network_name alone.
            if (!string.IsNullOrEmpty(ClientIPAdress))
            {
                requestContext.client_ip = ClientIPAdress;
            }
            if (!string.IsNullOrEmpty(MobileNetworkName))
            {
                requestContext.mobile_network_name = MobileNetworkName;
            }
            request.request_context = requestContext;
            return request;
        }
    }
}
