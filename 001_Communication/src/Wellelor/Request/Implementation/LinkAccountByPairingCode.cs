/*
 * Builds a LinkAccountRequest for the "LinkAccount" path that carries a pairing code in
 * pairing_code_login_parameters, along with the session Token, a fixed get_profile_list of true
 * and optional feature names.
 */
using System.Linq;
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class LinkAccountByPairingCode : BaseRequest
    {
        public virtual string PairingCode { private get; set; }

        public virtual IEnumerable<string> SupportedFeatures { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "LinkAccount"; } }

        public override SequentialType SequentialType { get { return SequentialType.Session; } }

        public override IExtensible GetData()
        {
            // The pairing code is copied as given, with no trimming or format check, and a null
            // code still produces the parameter block.
            var request = new LinkAccountRequest
            {
                session_token = Token,
                get_profile_list = true,
                pairing_code_login_parameters = new GPairingCodeLoginParameters
                {
                    pairing_code = PairingCode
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
