/*
 * Builds the GetAutoDetectedOperators request, which carries no session token and reports that it
 * is not session dependent. GetData always sets the language code. It adds the client IP, mobile
 * network name and data options only when each is present.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;

namespace Communication.Wellelor.Request.Implementation
{
    class GetAutoDetectedOperators : BaseRequest
    {
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public override Exclusivity Exclusivity
        {
            get
            {
                return Communication.Wellelor.Request.Exclusivity.None;
            }
        }

        /// <summary>
        /// As in GetCarouselItemsRequest, this is false, and GetData never reads Token.
        /// </summary>
        public override bool IsSessionDependant
        {
            get
            {
                return false;
            }
        }

        public override string Path
        {
            get
            {
                return "GetAutoDetectedOperators";
            }
        }

        public override SequentialType SequentialType
        {
            get
            {
                return Communication.Wellelor.Request.SequentialType.NotSequential;
            }
        }

        /// <summary>
        /// Unlike Language, this can be read from outside. A null or empty value is left out of the
        /// request.
        /// </summary>
        public string ClientIPAdress { get; set; }

        public string Language { private get; set; }

        public string MobileNetworkName { get; set; }

        public override IExtensible GetData()
        {
            // The language code is set even when Language is null or empty, unlike the two
            // optional strings below, which are skipped in that case.
            var data = new GetAutoDetectedOperatorsRequest { language_code = this.Language };
            if (!(string.IsNullOrEmpty(this.ClientIPAdress)))
            {
                data.client_ip = this.ClientIPAdress;
            }
            if (!(string.IsNullOrEmpty(this.MobileNetworkName)))
            {
                data.mobile_network_name = this.MobileNetworkName;
            }
            if (this.DataOptions != null)
            {
                // Each option is converted through ProtobufUtil.ToProtoDataOption in enumeration
                // order.
                data.data_option.AddRange(from value in DataOptions select ProtobufUtil.ToProtoDataOption(value));
            }
            return data;
        }
    }
}
