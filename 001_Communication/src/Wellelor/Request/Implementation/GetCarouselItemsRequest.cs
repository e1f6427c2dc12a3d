/*
 * Builds the GetCarouselItems request, which is not tied to a session. GetData reads no token and
 * wraps only the language and client app in a GRequestContext. The proto type shares this class's
 * name, so it is written with its full namespace.
 */
using Communication.Wellelor.Request.Parameters;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    class GetCarouselItemsRequest : BaseRequest
    {
        public override Exclusivity Exclusivity
        {
            get
            {
                return Communication.Wellelor.Request.Exclusivity.None;
            }
        }

        /// <summary>
        /// This is false, which matches the absence of session_token in GetData.
        /// </summary>
        public override bool IsSessionDependant
        {
            get
            {
                return false;
            }
        }

        public override string Path
        {
            get
            {
                return "GetCarouselItems";
            }
        }

        public override SequentialType SequentialType
        {
            get
            {
                return Communication.Wellelor.Request.SequentialType.NotSequential;
            }
        }

        /// <summary>
        /// Both strings are copied into the request context as given, with no empty check, so an
        /// unset value passes through unchanged.
        /// </summary>
        public string ClientApp { get; set; }

        public string Language { get; set; }

        public override IExtensible GetData()
        {
            var data = new com.cyrodor.wellelor.api.proto.GetCarouselItemsRequest()
            {
                request_context = new GRequestContext()
                {
                    language_code = Language,
                    client_app = ClientApp
                }
            };
            return data;
        }
    }
}
