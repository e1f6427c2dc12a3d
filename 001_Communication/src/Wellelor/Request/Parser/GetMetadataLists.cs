/*
 * Converts the metadata-lists response into a PaginatedListCollection, running each paginated list
 * through one reused PaginatedList parser and keeping response order.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;
using System.Collections.Generic;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetMetadataLists : ProtoParser<GetMetadataListsResponse>
	{
		protected override DataModel Parse(GetMetadataListsResponse response)
		{
			List<GPaginatedList> lists = response.list;

			PaginatedListCollection model = new PaginatedListCollection();
			ICollection<Model.PaginatedList> modelLists = model.Lists;
			Model.Parser.PaginatedList parser = new Model.Parser.PaginatedList();
			// An empty response list gives an empty collection.
			foreach (GPaginatedList list in lists)
				modelLists.Add(parser.Parse(list));

			return model;
		}
	}
}
