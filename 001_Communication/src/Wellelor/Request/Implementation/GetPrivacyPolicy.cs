/*
 * Sends the session Token alone in a GetPrivacyPolicyRequest. GetPrivacyPolicyWithoutSession sends
 * product, language and platform instead.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetPrivacyPolicy : BaseRequest
    {
        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetPrivacyPolicy"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// No other input exists, so the message varies only with Token.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetPrivacyPolicyRequest
            {
                session_token = Token
            };
            return request;
        }
    }
}
