/*
 * Builds the terms-and-conditions request used without a session. Product name, language code and
 * platform are copied into a GetTermsAndConditionsWithoutSessionRequest, no session token is sent,
 * and IsSessionDependant returns false.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetTermsAndConditionsWithoutSession : BaseRequest
    {
        public virtual string Language { private get; set; }

        public virtual PlatformType Platform { private get; set; }

        public virtual string Product { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override bool IsSessionDependant { get { return false; } }

        public override string Path { get { return "GetTermsAndConditionsWithoutSession"; } }

        public override SequentialType SequentialType { get { return SequentialType.NotSequential; } }

        public override IExtensible GetData()
        {
            // Platform is converted through ProtobufUtil.ToProtoPlatform, while Product and
            // Language are passed as plain strings without any checks here.
            return new GetTermsAndConditionsWithoutSessionRequest
            {
                product_name = Product,
                language_code = Language,
                platform = ProtobufUtil.ToProtoPlatform(Platform)
            };
        }
    }
}
