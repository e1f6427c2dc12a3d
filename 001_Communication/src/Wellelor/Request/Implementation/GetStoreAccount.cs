/*
 * Builds a GetStoreAccountRequest for the "GetStoreAccount" call, turning the caller's StoreType
 * into the protobuf GStore value through GetStore when GetData runs.
 */
using System;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetStoreAccount : BaseRequest
    {
        public virtual StoreType Store { get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "GetStoreAccount"; } }

        public override SequentialType SequentialType { get { return SequentialType.NotSequential; } }

        public override IExtensible GetData()
        {
            return new GetStoreAccountRequest
            {
                session_token = Token,
                store = GetStore(Store)
            };
        }

        /// <summary>
        /// Maps AppStore to Apple, PlayStore to Google and Recurly to Recurly. Any other StoreType,
        /// including an undefined cast value, throws ArgumentException naming that value, so a bad
        /// Store surfaces only when GetData is called, not when the property is set.
        /// </summary>
        private static GStore.Enum GetStore(StoreType store)
        {
            switch (store)
            {
                case StoreType.AppStore:
                    return GStore.Enum.Apple;
                case StoreType.PlayStore:
                    return GStore.Enum.Google;
                case StoreType.Recurly:
                    return GStore.Enum.Recurly;
                default:
                    throw new System.ArgumentException("Unsupported store value=" + store.ToString());
            }
        }
    }
}
