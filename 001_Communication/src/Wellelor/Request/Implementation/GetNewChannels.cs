/*
 * Requests new channels with the session Token and a paging parameter converted from the caller's
 * option.
 */
using Communication.Wellelor.Request.Parameters;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetNewChannels : BaseRequest
    {
        public virtual PaginatedListOption Option { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetNewChannels"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        /// <summary>
        /// The option is read and converted on each call, so a newly assigned Option takes effect
        /// on the next call.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetNewChannelsRequest
            {
                session_token = Token,
                param = Option.ToProtoParam()
            };
            return request;
        }
    }
}
