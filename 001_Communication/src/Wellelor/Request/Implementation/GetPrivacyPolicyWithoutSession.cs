/*
 * Asks for the privacy policy without a session. Product name, language code and platform go into
 * the message, no session token does, and IsSessionDependant reports false.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetPrivacyPolicyWithoutSession : BaseRequest
    {
        public virtual string Language { private get; set; }

        public virtual PlatformType Platform { private get; set; }

        public virtual string Product { private get; set; }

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
            get { return "GetPrivacyPolicyWithoutSession"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// Product and Language are copied as set, so unset ones are assigned null. Platform goes
        /// through ToProtoPlatform.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetPrivacyPolicyWithoutSessionRequest
            {
                product_name = Product,
                language_code = Language,
                platform = Platform.ToProtoPlatform()
            };
            return request;
        }
    }
}
