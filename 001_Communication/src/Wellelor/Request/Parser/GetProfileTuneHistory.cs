/*
 * Parses the response's list field into a paginated list model and returns it as the tune history.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetProfileTuneHistory : ProtoParser<GetProfileTuneHistoryResponse>
	{
		protected override DataModel Parse(GetProfileTuneHistoryResponse response)
		{
			return new Model.Parser.PaginatedList().Parse(response.list);
		}
	}
}
