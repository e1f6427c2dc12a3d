/*
 * Builds the LoginRefreshRequest that renews a session from an earlier token. OldToken, not the
 * inherited Token, fills session_token, and optional features, a RefreshParameter hook, the
 * network name and the client IP are layered on. Its Exclusivity of RefreshSession is the only
 * value other than None here, and IsSessionDependant is false.
 */
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class LoginRefresh : BaseRequest
    {
        public virtual string ClientIP { private get; set; }

        public virtual string Language { private get; set; }

        public virtual System.DateTime ClientTime { private get; set; }

        public virtual string MobileNetworkName { private get; set; }

        public virtual bool NewSession { private get; set; }

        public virtual string OldToken { private get; set; }

        public virtual Parameters.RefreshParameter RefreshParameter { private get; set; }

        public virtual IEnumerable<string> SupportedFeatures { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.RefreshSession; } }

        public override bool IsSessionDependant { get { return false; } }

        public override string Path { get { return "LoginRefresh"; } }

        public override SequentialType SequentialType { get { return SequentialType.Session; } }

        public override IExtensible GetData()
        {
            // NewSession maps to is_new_user_session. client_time uses the invariant culture with
            // whole seconds and no offset.
            var request = new LoginRefreshRequest
            {
                is_new_user_session = NewSession,
                language_code = Language,
                session_token = OldToken,
                get_profile_list = true,
                client_time = ClientTime.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)
            };

            if (SupportedFeatures != null)
            {
                request.features.AddRange(SupportedFeatures.Select(value => new GFeature { name = value }));
            }

            // Optional: when null, the request goes out with only the fields set above and below.
            if (RefreshParameter != null)
            {
                RefreshParameter.FillProto(ref request);
            }

            // These two steps run after FillProto, so a non-empty network name or client IP set
            // here replaces any value FillProto wrote to those fields.
            if (!string.IsNullOrEmpty(MobileNetworkName))
            {
                request.mobile_network_name = MobileNetworkName;
            }

            if (!string.IsNullOrEmpty(ClientIP))
            {
                request.client_ip = ClientIP;
            }
            return request;
        }
    }
}
