/*
 * Builds the CreateMixChannel request from an optional name, channel id list and data options.
 * GetData starts with the session token and sets each optional part only when it was supplied, so
 * callers may leave any of them unset.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;

namespace Communication.Wellelor.Request.Implementation
{
    class CreateChannelMix : BaseRequest
    {
        public virtual IList<string> ChannelsInMix { private get; set; }

        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public virtual string Name { private get; set; }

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
                return "CreateMixChannel";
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
            var data = new CreateMixChannelRequest { session_token = this.Token };
            // An empty name is treated like no name, so name stays unset rather than being sent as
            // an empty string.
            if (!(string.IsNullOrEmpty(this.Name)))
            {
                data.name = this.Name;
            }
            if (this.ChannelsInMix != null)
            {
                // Ids are appended in the caller's list order, and duplicates are not removed.
                data.mixed_channel_ids.AddRange(this.ChannelsInMix);
            }
            if (this.DataOptions != null)
            {
                // Each DataOption is converted one by one through ProtobufUtil.ToProtoDataOption
                // in enumeration order.
                data.data_option.AddRange(from value in DataOptions select ProtobufUtil.ToProtoDataOption(value));
            }
            return data;
        }
    }
}
