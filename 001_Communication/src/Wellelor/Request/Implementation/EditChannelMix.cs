/*
 * Builds the EditMixChannel request for an existing channel mix. Like CreateChannelMix, GetData
 * starts from the session token and adds each optional value only when it was supplied: name,
 * channel id list, mix id and data options. Values left unset leave their proto fields unset.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;

namespace Communication.Wellelor.Request.Implementation
{
    class EditChannelMix : BaseRequest
    {
        public virtual string ChannelMixId { private get; set; }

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
                return "EditMixChannel";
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
            var data = new EditMixChannelRequest { session_token = this.Token };
            // Null and empty names are both skipped, so this request never sends an empty string
            // as the name.
            if (!(string.IsNullOrEmpty(this.Name)))
            {
                data.name = this.Name;
            }
            if (this.ChannelsInMix != null)
            {
                // Ids are appended in list order to the new message's repeated field, and
                // duplicates are kept.
                data.mixed_channel_ids.AddRange(this.ChannelsInMix);
            }
            // The mix id is optional too. A null or empty id leaves mix_channel_id unset.
            if (!(string.IsNullOrEmpty(this.ChannelMixId)))
            {
                data.mix_channel_id = this.ChannelMixId;
            }
            if (this.DataOptions != null)
            {
                // Each option is mapped through ProtobufUtil.ToProtoDataOption in enumeration
                // order.
                data.data_option.AddRange(from value in DataOptions select ProtobufUtil.ToProtoDataOption(value));
            }
            return data;
        }
    }
}
