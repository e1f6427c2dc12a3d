/*
 * Builds a GetStoreAvailabilityRequest for the store that matches the device platform; it sends no
 * session token, and IsSessionDependant returns false.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetStoreAvailability : BaseRequest
    {
        public virtual PlatformType Platform { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override bool IsSessionDependant { get { return false; } }

        public override string Path { get { return "GetStoreAvailability"; } }

        public override SequentialType SequentialType { get { return SequentialType.NotSequential; } }

        public override IExtensible GetData()
        {
            // Android and AndroidTablet pick Google; every other PlatformType value falls through
            // to Apple.
            return new GetStoreAvailabilityRequest
            {
                store = Platform == PlatformType.Android || Platform == PlatformType.AndroidTablet
                    ? GStore.Enum.Google
                    : GStore.Enum.Apple
            };
        }
    }
}
