/*
 * Returns the channel history as a paginated list model, built by a new PaginatedList parser from
 * the response's single list field.
 */
using com.cyrodor.wellelor.api.proto;
using com.cyrodor.wellelor;
using Communication.Wellelor.Model.Parser;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetChannelHistory : ProtoParser<GetChannelHistoryResponse>
	{
		protected override DataModel Parse(GetChannelHistoryResponse response)
		{
			GPaginatedList paginatedListModel = response.list;

			Model.Parser.PaginatedList model = new Model.Parser.PaginatedList();

			return model.Parse(paginatedListModel);
		}
	}
}
