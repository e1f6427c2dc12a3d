/*
 * Converts the standard-channels response by passing its single paginated list to a new
 * PaginatedList parser and returning that parser's result unchanged.
 */
using Communication.Wellelor.Model.Parser;
using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;
using com.cyrodor.wellelor;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetAllStandardChannelsParser : ProtoParser<GetAllStandardChannelsResponse>
	{
		protected override DataModel Parse(GetAllStandardChannelsResponse response)
		{
			GPaginatedList paginatedListModel = response.list;

			Model.Parser.PaginatedList model = new Model.Parser.PaginatedList();

			return model.Parse(paginatedListModel);
		}
	}
}
