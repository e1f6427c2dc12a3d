/*
 * Builds the GetAllStandardChannels request from the session token and a paging option. The class
 * shares its name with the proto message, so GetData names the proto type by its full namespace
 * rather than building another instance of this class.
 */
using Communication.Wellelor.Request.Parameters;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    class GetAllStandardChannelsRequest : BaseRequest
    {
        /// <summary>
        /// GetData hands this option to ProtobufUtil.ToProtoParam as given and applies no default
        /// here when it is unset.
        /// </summary>
        public virtual PaginatedListOption Option { private get; set; }

        public override Exclusivity Exclusivity
        {
            get
            {
                return Communication.Wellelor.Request.Exclusivity.None;
            }
        }

        public override string Path
        {
            get
            {
                return "GetAllStandardChannels";
            }
        }

        public override SequentialType SequentialType
        {
            get
            {
                return Communication.Wellelor.Request.SequentialType.NotSequential;
            }
        }

        public override IExtensible GetData()
        {
            var data = new com.cyrodor.wellelor.api.proto.GetAllStandardChannelsRequest
            {
                session_token = this.Token,
                param = ProtobufUtil.ToProtoParam(this.Option)
            };
            return data;
        }
    }
}
