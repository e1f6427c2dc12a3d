/*
 * Builds the request that upgrades a guest session to a user name and password account. The
 * credentials, terms acceptance and session Token go into a GuestUpgradeToUserPassRequest, and
 * feature names and the mobile network name are added only when given.
 */
using System.Linq;
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GuestUpgradeToUserPassRequest : BaseRequest
    {
        public virtual bool AcceptTerms { private get; set; }

        public virtual string MobileNetworkName { private get; set; }

        /// <summary>
        /// Password has no public getter, so once set it can be read only inside this class while
        /// the request is built.
        /// </summary>
        public virtual string Password { private get; set; }

        public virtual IEnumerable<string> SupportedFeatures { private get; set; }

        public virtual string UserName { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "GuestUpgradeToUserPass"; } }

        public override SequentialType SequentialType { get { return SequentialType.Session; } }

        public override IExtensible GetData()
        {
            // get_profile_list is fixed to true, as in the other guest upgrade and link requests
            // here.
            var request = new com.cyrodor.wellelor.api.proto.GuestUpgradeToUserPassRequest
            {
                session_token = Token,
                user_name = UserName,
                password = Password,
                get_profile_list = true,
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
