/*
 * Builds the request that upgrades a guest session to a Facebook sign-in from the session Token,
 * the Facebook access token, terms acceptance, optional features and an optional mobile network
 * name.
 */
using System.Linq;
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GuestUpgradeToFacebookRequest : BaseRequest
    {
        public virtual bool AcceptTerms { private get; set; }

        public virtual string AccessToken { private get; set; }

        public virtual string MobileNetworkName { private get; set; }

        public virtual IEnumerable<string> SupportedFeatures { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "GuestUpgradeToFacebook"; } }

        public override SequentialType SequentialType { get { return SequentialType.Session; } }

        public override IExtensible GetData()
        {
            var request = new com.cyrodor.wellelor.api.proto.GuestUpgradeToFacebookRequest
            {
                session_token = Token,
                get_profile_list = true,
                access_token = AccessToken,
                accept_terms = AcceptTerms
            };

            if (SupportedFeatures != null)
            {
                // Each feature string becomes its own GFeature with that name; a null
                // SupportedFeatures sends none, and duplicates are sent as given.
                request.features.AddRange(SupportedFeatures.Select(value => new GFeature { name = value }));
            }

            // A null or empty MobileNetworkName leaves mobile_network_name unset instead of
            // sending an empty string.
            if (!string.IsNullOrEmpty(MobileNetworkName))
            {
                request.mobile_network_name = MobileNetworkName;
            }

            return request;
        }
    }
}
