/*
 * Builds a LinkAccountRequest for the shared "LinkAccount" path that identifies the account only
 * by operator id, through pre_authorized_login_parameters. The five LinkAccount classes here
 * differ only in which parameter block they fill and what goes into it.
 */
using System.Linq;
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class LinkAccountByAutoDetection : BaseRequest
    {
        public virtual string OperatorId { private get; set; }

        public virtual IEnumerable<string> SupportedFeatures { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "LinkAccount"; } }

        public override SequentialType SequentialType { get { return SequentialType.Session; } }

        public override IExtensible GetData()
        {
            // Only operator_id is set in the block, and a null OperatorId still produces the
            // block.
            var request = new LinkAccountRequest
            {
                session_token = Token,
                get_profile_list = true,
                pre_authorized_login_parameters = new GPreAuthorizedLoginParameters
                {
                    operator_id = OperatorId                    
                }
            };

            if (SupportedFeatures != null)
            {
                request.features.AddRange(SupportedFeatures.Select(value => new GFeature { name = value }));
            }

            return request;
        }
    }
}
