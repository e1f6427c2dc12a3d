/*
 * Builds a GetCategoryTagsRequest from the tag ids, filter type and optional data options a caller
 * sets, and stamps it with the session Token inherited from BaseRequest. prune_empty_categories is
 * always sent as false.
 */
using System.Collections.Generic;
using System.Linq;

using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetChannelFilterCategoryTags : BaseRequest
    {
        public GetChannelFilterCategoryTags()
        {
            // TagIds is get-only, so callers fill this one list instead of replacing it. An empty
            // list sends no selected tag ids.
            TagIds = new List<string>();
        }

        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetCategoryTags"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        public List<string> TagIds { get; }

        public ChannelFilterType FilterType { get; set; }

        /// <summary>
        /// Tag ids and data options keep their caller-side order in the repeated fields. A null
        /// DataOptions leaves data_option empty.
        /// </summary>
        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetCategoryTagsRequest
            {
                session_token = Token,
                prune_empty_categories = false
            };
            foreach (var tagid in TagIds)
            {
                request.current_selected_tag_id.Add(tagid);
            }
            if (DataOptions != null)
            {
                request.data_option.AddRange(DataOptions.Select(value => value.ToProtoDataOption()));
            }
            request.type = FilterType.ToProtoChannelFilterType();
            return request;
        }
    }
}
