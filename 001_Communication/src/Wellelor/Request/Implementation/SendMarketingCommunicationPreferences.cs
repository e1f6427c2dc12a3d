/*
 * Builds the request that sends the user's marketing mailing list choices, with no exclusivity and
 * run in session order.
 */
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Request.Parameters;

namespace Communication.Wellelor.Request.Implementation
{
    internal class SendMarketingCommunicationPreferences : BaseRequest
    {
        #region Properties

        public override Exclusivity Exclusivity
        {
            get { return Exclusivity.None; }
        }

        public override string Path
        {
            get { return "SendMarketingCommunicationPreferences"; }
        }

        public override SequentialType SequentialType
        {
            get { return SequentialType.Session; }
        }

        /// <summary>
        /// Write-only from outside, and read only by GetData.
        /// </summary>
        public virtual IEnumerable<MailingListInfo> MailingListInfos { private get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Always asks for the profile list back and uses the base Token. Each mailing list info is
        /// converted by ProtobufUtil and appended, so three infos give three entries, and null
        /// infos send the request with none.
        /// </summary>
        public override global::ProtoBuf.IExtensible GetData()
        {
            var proto = new SendMarketingCommunicationPreferencesRequest
                {
                    get_profile_list = true,
                    session_token = Token
                };

            if (MailingListInfos != null)
                proto.marketing_mailing_list_subcription_info.AddRange(
                    from value in MailingListInfos select ProtobufUtil.ToProtoMailingListInfo(value));

            return proto;
        }

        #endregion
    }
}
