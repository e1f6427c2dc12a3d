/*
 * Does the same conversion as the tune-history parser on the detail response: its list field
 * becomes a paginated list model.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetProfileTuneHistoryDetail : ProtoParser<GetProfileTuneHistoryDetailResponse>
	{
		protected override DataModel Parse(GetProfileTuneHistoryDetailResponse response)
		{
			return new Model.Parser.PaginatedList().Parse(response.list);
		}
	}
}
