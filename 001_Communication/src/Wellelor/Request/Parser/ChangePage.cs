/*
 * Converts a page-change response that holds several paginated lists into one
 * PaginatedListCollection, parsing each list with a single reused PaginatedList parser.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;
using System.Collections.Generic;

namespace Communication.Wellelor.Request.Parser
{
	internal class ChangePage : ProtoParser<GetPaginatedListPagesResponse>
	{
		protected override DataModel Parse(GetPaginatedListPagesResponse response)
		{
			List<GPaginatedList> lists = response.list;

			PaginatedListCollection model = new PaginatedListCollection();
			ICollection<Model.PaginatedList> modelLists = model.Lists;
			Model.Parser.PaginatedList parser = new Model.Parser.PaginatedList();
			// Lists are added in response order; an empty response list gives an empty collection.
			foreach (GPaginatedList list in lists)
				modelLists.Add(parser.Parse(list));

			return model;
		}
	}
}
