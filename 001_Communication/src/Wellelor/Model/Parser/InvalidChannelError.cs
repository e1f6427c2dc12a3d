/*
 * Parses an error message into an InvalidChannelError. The base class's FillModel sets the shared
 * error fields first, then every channel id from the invalid-channel detail is appended to
 * ChannelIds.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class InvalidChannelError : BaseError
    {
        public override Error Parse(GError proto)
        {
            var model = new Communication.Wellelor.Model.InvalidChannelError();
            FillModel(proto, model);
            var invalidChannelDetail = proto.invalid_channel_id_detail;
            var invalidChannelId = invalidChannelDetail == null ? null : invalidChannelDetail.channel_id;
            var modelChannelIds = model.ChannelIds;
            // If the detail is missing, ChannelIds stays as the new model created it.
            if (invalidChannelId != null)
            {
                foreach (var channelId in invalidChannelId)
                {
                    modelChannelIds.Add(channelId);
                }
            }

            return model;
        }
    }
}
