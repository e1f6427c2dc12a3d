/*
 * Wraps the session Token and any requested data options into a GetMixChannelsRequest; the class
 * carries no other input.
 */
using System.Collections.Generic;
using System.Linq;

using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetChannelMixes : BaseRequest
    {
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetMixChannels"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// Select is lazy, so DataOptions is enumerated and each item converted only here, inside
        /// AddRange. A null sequence adds nothing rather than throwing.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetMixChannelsRequest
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
