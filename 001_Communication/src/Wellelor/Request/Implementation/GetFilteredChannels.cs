/*
 * Builds a GetChannelsByTagsRequest from selected tag ids, a paging option, a filter type and a
 * suggestion-channels flag, plus the session Token. TagIds and FilterType have public getters,
 * while Option and AddSuggestionChannels can only be set from outside.
 */
using System.Collections.Generic;
using Communication.Wellelor.Request.Parameters;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetFilteredChannels : BaseRequest
    {
        public GetFilteredChannels()
        {
            TagIds = new List<string>();
        }

        public virtual PaginatedListOption Option { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetChannelsByTags"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        public List<string> TagIds { get; }

        /// <summary>
        /// add_suggestions_channels is sent as false unless a caller sets this to true.
        /// </summary>
        public bool AddSuggestionChannels { private get; set; }

        public ChannelFilterType FilterType { get; set; }

        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetChannelsByTagsRequest
            {
                session_token = Token,
                param = Option.ToProtoParam(),
                add_suggestions_channels = AddSuggestionChannels
            };
            // Tag ids go out in list order with duplicates kept; an empty TagIds sends none.
            foreach (var tagId in TagIds)
            {
                request.current_selected_tag_id.Add(tagId);
            }
            request.type = FilterType.ToProtoChannelFilterType();
            return request;
        }
    }
}
