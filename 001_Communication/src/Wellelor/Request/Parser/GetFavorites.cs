/*
 * Returns the favorites as a paginated list model by passing the response's list field to a new
 * PaginatedList parser.
 */
using com.cyrodor.wellelor.api.proto;
using com.cyrodor.wellelor;
using Communication.Wellelor.Model.Parser;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetFavorites : ProtoParser<GetFavoritesResponse>
	{
		protected override DataModel Parse(GetFavoritesResponse response)
		{
			GPaginatedList paginatedListModel = response.list;

			Model.Parser.PaginatedList model = new Model.Parser.PaginatedList();

			return model.Parse(paginatedListModel);
		}
	}
}
