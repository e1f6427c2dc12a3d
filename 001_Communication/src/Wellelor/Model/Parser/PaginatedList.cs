/*
 * Builds a PaginatedList model from its message. The paging state is copied first: current page,
 * next and previous flags, result count and token. Then each item is parsed and appended in order.
 */
using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model.Parser
{
    class PaginatedList
    {
        public virtual Communication.Wellelor.Model.PaginatedList Parse(GPaginatedList proto)
        {
            var paginatedList = new Communication.Wellelor.Model.PaginatedList();
            paginatedList.CurrentPage = proto.current_page;
            paginatedList.HasNext = proto.hasNextPage;
            paginatedList.HasPrevious = proto.hasPreviousPage;
            paginatedList.NbrResult = proto.number_of_results;
            paginatedList.Token = proto.token;
            var protoItems = proto.item;
            var modelItems = paginatedList.Items;
            // Every item goes through this one parser instance, which has no fields and so carries
            // nothing from one call to the next.
            var paginatedListItemParser = new PaginatedListItem();
            foreach (var protoItem in protoItems)
            {
                modelItems.Add(paginatedListItemParser.Parse(protoItem));
            }

            return paginatedList;
        }
    }
}
