/*
 * Builds the protobuf payload for the "SmartTunerChannels" call. Callers set a seed channel and
 * optional data options, and GetData copies them, with the inherited Token, into a
 * SmartTunerChannelsRequest.
 */
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetSmartTunerChannels : BaseRequest
    {
        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public virtual string SeedChanelId { private get; set; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override string Path { get { return "SmartTunerChannels"; } }

        public override SequentialType SequentialType { get { return SequentialType.NotSequential; } }

        public override IExtensible GetData()
        {
            // The one SeedChanelId value fills both seed_channel_id and current_channel_id, so the
            // two always match in the sent request.
            var request = new SmartTunerChannelsRequest
            {
                session_token = Token,
                seed_channel_id = SeedChanelId,
                current_channel_id = SeedChanelId
            };

            // A null DataOptions leaves data_option empty; otherwise each option is converted
            // separately through ProtobufUtil.ToProtoDataOption.
            if (DataOptions != null)
            {
                request.data_option.AddRange(DataOptions.Select(value => ProtobufUtil.ToProtoDataOption(value)));
            }

            return request;
        }
    }
}
