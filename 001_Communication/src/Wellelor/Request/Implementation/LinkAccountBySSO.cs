/*
 * Builds a LinkAccountRequest for the "LinkAccount" path that links through an operator's single
 * sign-on: OperatorId and OperatorToken go into sso_parameters beside the session Token, the
 * profile-list flag and optional features.
 */
using System.Linq;
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class LinkAccountBySSO : BaseRequest
    {
        public virtual string OperatorId { private get; set; }

        /// <summary>
        /// Sent as token_value inside the SSO block. It is separate from the inherited session
        /// Token, which fills session_token.
        /// </summary>
        public virtual string OperatorToken { private get; set; }

        public virtual IEnumerable<string> SupportedFeatures { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "LinkAccount"; } }

        public override SequentialType SequentialType { get { return SequentialType.Session; } }

        public override IExtensible GetData()
        {
            var request = new LinkAccountRequest
            {
                session_token = Token,
                get_profile_list = true,
                sso_parameters = new GSSOLoginParameters
                {
                    operator_id = OperatorId,
                    token_value = OperatorToken
                }
            };

            // A null SupportedFeatures adds no features; otherwise they are appended in
            // enumeration order.
            if (SupportedFeatures != null)
            {
                request.features.AddRange(SupportedFeatures.Select(value => new GFeature { name = value }));
            }

            return request;
        }
    }
}
