/*
 * Acts as the session-bound counterpart of the operator lookups. It sends only the session Token
 * and any data options, with no operator id, language or platform.
 */
using System.Collections.Generic;
using System.Linq;

using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetOperatorWithSession : BaseRequest
    {
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetOperatorWithSession"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// A null DataOptions gives a message with just session_token; each given option is
        /// converted in order.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetOperatorWithSessionRequest
            {
                session_token = Token
            };
            if (DataOptions != null)
            {
                request.data_option.AddRange(DataOptions.Select(value => value.ToProtoDataOption()));
            }
            return request;
        }
    }
}
