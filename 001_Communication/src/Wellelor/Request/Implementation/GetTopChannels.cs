/*
 * Builds a GetTopChannelsRequest for the "GetTopChannels" call from the session Token and a
 * paginated list option.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetTopChannels : BaseRequest
    {
        public virtual Parameters.PaginatedListOption Option { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "GetTopChannels"; } }

        public override SequentialType SequentialType { get { return SequentialType.NotSequential; } }

        public override IExtensible GetData()
        {
            // Option is converted by ProtobufUtil.ToProtoParam only when GetData runs, so the
            // value it holds at that moment is what goes out.
            return new GetTopChannelsRequest
            {
                session_token = Token,
                @param = ProtobufUtil.ToProtoParam(Option)
            };
        }
    }
}
