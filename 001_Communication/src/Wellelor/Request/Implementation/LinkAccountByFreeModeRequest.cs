/*
 * Builds a LinkAccountRequest for the "LinkAccount" path that selects free mode by attaching an
 * empty GFreeModeLoginParameters; the session Token and optional feature names are its only caller
 * data.
 */
using System.Linq;
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class LinkAccountByFreeModeRequest : BaseRequest
    {
        public virtual IEnumerable<string> SupportedFeatures { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "LinkAccount"; } }

        public override SequentialType SequentialType { get { return SequentialType.Session; } }

        public override IExtensible GetData()
        {
            // The block is created with no fields set, and it is the only thing that sets this
            // request apart from the other LinkAccount requests here.
            var request = new LinkAccountRequest
            {
                session_token = Token,
                get_profile_list = true,
                free_mode_login_parameters = new GFreeModeLoginParameters()
            };

            if (SupportedFeatures != null)
            {
                request.features.AddRange(SupportedFeatures.Select(value => new GFeature { name = value }));
            }

            return request;
        }
    }
}
