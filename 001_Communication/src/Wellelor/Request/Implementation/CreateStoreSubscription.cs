/*
 * Builds a CreateStoreSubscription request. GetData sets the session token and asks for the
 * profile list, then hands the message to StoreSubscriptionParameter.FillProto to add store,
 * payment and Appsflyer fields. The parameter must be set before GetData runs. An unsupported
 * platform makes FillProto throw ArgumentException, which propagates out of GetData.
 */
using Communication.Wellelor.Request;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;
using Communication.Wellelor.Request.Parameters;

namespace Communication.Wellelor.Request.Implementation
{
    class CreateStoreSubscription : BaseRequest
    {
        public virtual StoreSubscriptionParameter StoreSubscriptionParameter { private get; set; }

        public override Exclusivity Exclusivity
        {
            get
            {
                return Communication.Wellelor.Request.Exclusivity.None;
            }
        }

        public override string Path
        {
            get
            {
                return "CreateStoreSubscription";
            }
        }

        public override SequentialType SequentialType
        {
            get
            {
                return Communication.Wellelor.Request.SequentialType.Session;
            }
        }

        public override IExtensible GetData()
        {
            var data = new CreateStoreSubscriptionRequest()
            {
                session_token = this.Token,
                get_profile_list = true
            };

            // The message is passed by ref, but FillProto only sets fields on it and never
            // replaces the reference, so data is still the object filled above.
            StoreSubscriptionParameter.FillProto(ref data);

            return data;
        }
    }
}
