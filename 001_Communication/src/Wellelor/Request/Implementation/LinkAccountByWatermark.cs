/*
 * Builds a LinkAccountRequest for the "LinkAccount" path that links by watermark. The Operator
 * string and the Watermark value fill watermark_parameters, alongside the session Token, a
 * profile-list flag of true and any feature names.
 */
using System.Linq;
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class LinkAccountByWatermark : BaseRequest
    {
        /// <summary>
        /// Sent as operator_id, the same field OperatorId fills in the SSO and auto-detection
        /// requests.
        /// </summary>
        public virtual string Operator { private get; set; }

        public virtual IEnumerable<string> SupportedFeatures { private get; set; }

        public virtual string Watermark { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "LinkAccount"; } }

        public override SequentialType SequentialType { get { return SequentialType.Session; } }

        public override IExtensible GetData()
        {
            var request = new LinkAccountRequest
            {
                session_token = Token,
                get_profile_list = true,
                watermark_parameters = new GWatermarkLoginParameters
                {
                    operator_id = Operator,
                    watermark = Watermark
                }
            };

            if (SupportedFeatures != null)
            {
                // Features are appended in enumeration order; a null sequence adds none.
                request.features.AddRange(SupportedFeatures.Select(value => new GFeature { name = value }));
            }

            return request;
        }
    }
}
