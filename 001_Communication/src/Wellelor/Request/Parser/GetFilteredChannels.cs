/*
 * Assembles a FilteredChannelCollection from a channels-by-tags response: the can-select-more flag
 * and the perfect-match count are copied, and the response list is parsed into the paginated
 * channel page.
 */
using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model.Parser;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetFilteredChannels : ProtoParser<GetChannelsByTagsResponse>
	{
		protected override DataModel Parse(GetChannelsByTagsResponse response)
		{
			return new FilteredChannelCollection()
			{
				CanSelectMoreTag = response.can_select_more_tag,
				PerfectMatchCount = response.perfect_match_count,
				PaginatedFilteredChannels = new Model.Parser.PaginatedList().Parse(response.list)
			};
		}
	}
}
