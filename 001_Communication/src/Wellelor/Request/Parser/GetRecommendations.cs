/*
 * Returns recommendations as a paginated list model, produced by passing the response's list field
 * to a new PaginatedList parser.
 */
using com.cyrodor.wellelor.api.proto;
using com.cyrodor.wellelor;
using Communication.Wellelor.Model.Parser;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetRecommendations : ProtoParser<GetRecommendationsResponse>
	{
		protected override DataModel Parse(GetRecommendationsResponse response)
		{
			GPaginatedList paginatedListModel = response.list;

			Model.Parser.PaginatedList model = new Model.Parser.PaginatedList();

			return model.Parse(paginatedListModel);
		}
	}
}
