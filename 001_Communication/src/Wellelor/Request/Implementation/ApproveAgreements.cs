/*
 * Builds the protobuf message for the ApproveAgreements call. GetData wraps the inherited session
 * token and always asks for the profile list, while the overrides report no exclusivity and
 * session-level sequencing.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    class ApproveAgreements : BaseRequest
    {
        public override Exclusivity Exclusivity => Exclusivity.None;

        public override string Path => "ApproveAgreements";

        public override SequentialType SequentialType => SequentialType.Session;

        public override IExtensible GetData()
        {
            var data = new ApproveAgreementsRequest
            {
                get_profile_list = true,
                session_token = this.Token
            };

            return data;
        }
    }
}
