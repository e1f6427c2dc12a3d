/*
 * Builds the request that upgrades a guest session to an Apple sign-in. The access token and terms
 * acceptance go into a GuestUpgradeToAppleRequest with the session Token, optional feature names
 * and an optional mobile network name. Like the Facebook and user/password upgrades, it runs with
 * SequentialType.Session.
 */
using System.Linq;
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GuestUpgradeToAppleRequest : BaseRequest
    {
        public GuestUpgradeToAppleRequest()
        {
            // Unlike the Facebook and user/password upgrade requests, this one sets the inherited
            // RetryType to None in its constructor.
            RetryType = RetryType.None;
        }

        public virtual bool AcceptTerms { private get; set; }

        public virtual string AccessToken { private get; set; }

        public virtual string MobileNetworkName { private get; set; }

        public virtual IEnumerable<string> SupportedFeatures { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "GuestUpgradeToApple"; } }

        public override SequentialType SequentialType { get { return SequentialType.Session; } }

        public override IExtensible GetData()
        {
            // get_profile_list is always true, whatever the caller sets. A null SupportedFeatures
            // adds no features, and an empty MobileNetworkName leaves that field unset.
            var request = new com.cyrodor.wellelor.api.proto.GuestUpgradeToAppleRequest
            {
                session_token = Token,
                get_profile_list = true,
                access_token = AccessToken,
                accept_terms = AcceptTerms
            };

            if (SupportedFeatures != null)
            {
                request.features.AddRange(SupportedFeatures.Select(value => new GFeature { name = value }));
            }

            if (!string.IsNullOrEmpty(MobileNetworkName))
            {
                request.mobile_network_name = MobileNetworkName;
            }

            return request;
        }
    }
}
