/*
 * Builds a LogoutOAuthRequest for the "LogoutOAuth" call that carries the session Token and an
 * operator id, and runs with SequentialType.Session.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class LogoutOAuth : BaseRequest
    {
        public virtual string OperatorId { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "LogoutOAuth"; } }

        public override SequentialType SequentialType { get { return SequentialType.Session; } }

        public override IExtensible GetData()
        {
            // OperatorId is sent as given; a null value is not rejected here.
            return new LogoutOAuthRequest
            {
                session_token = Token,
                operator_id = OperatorId
            };
        }
    }
}
