/*
 * Builds a GetChannelById request for any number of channels. Callers add ids to the list created
 * in the constructor and may set data options. GetData copies the session token, every id in list
 * order and, if options were given, each option converted through ProtobufUtil.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;

namespace Communication.Wellelor.Request.Implementation
{
    class GetChannelById : BaseRequest
    {
        public GetChannelById()
        {
            // Set here because the property is get-only: callers fill this list, and GetData can
            // loop over it without a null check.
            this.ChannelIds = new List<string>();
        }

        public virtual IList<string> ChannelIds { get; }

        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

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
                return "GetChannelById";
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
            var data = new GetChannelByIdRequest { session_token = this.Token };
            // Ids are not filtered. An empty list sends no ids, and duplicates are kept.
            foreach (var channelId in ChannelIds)
            {
                data.channel_id.Add(channelId);
            }
            if (this.DataOptions != null)
            {
                data.data_option.AddRange(from value in DataOptions select ProtobufUtil.ToProtoDataOption(value));
            }
            return data;
        }
    }
}
