/*
 * Parses the save-selection response by running its meta channel info through the Channel model
 * parser and returning the resulting channel model.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;

namespace Communication.Wellelor.Request.Parser
{
    class SaveMetaChannelOptionsSelection : ProtoParser<SaveMetaChannelOptionsSelectionResponse>
    {
        protected override DataModel Parse(SaveMetaChannelOptionsSelectionResponse response)
        {
            GChannel channelProto = response.meta_channel_info;
            return new Model.Parser.Channel().Parse(channelProto);
        }
    }
}
