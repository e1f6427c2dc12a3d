/*
 * Builds the request for the "GetStoreAvailableProductsWithTrials" call from the session Token and
 * a store derived from Platform.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetStoreAvailableProductsRequest : BaseRequest
    {
        public virtual PlatformType Platform { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "GetStoreAvailableProductsWithTrials"; } }

        public override SequentialType SequentialType { get { return SequentialType.NotSequential; } }

        public override IExtensible GetData()
        {
            // Uses the same platform rule as GetStoreAvailability: Android or AndroidTablet send
            // Google, and every other platform sends Apple. Unlike that request, this one also
            // carries the session token.
            return new GetStoreAvailableProductsWithTrialsRequest
            {
                session_token = Token,
                store = Platform == PlatformType.Android || Platform == PlatformType.AndroidTablet
                    ? GStore.Enum.Google
                    : GStore.Enum.Apple
            };
        }
    }
}
