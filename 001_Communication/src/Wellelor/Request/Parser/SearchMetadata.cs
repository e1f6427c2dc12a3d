/*
 * Turns a search response that holds several paginated lists into a SearchResultCollection,
 * parsing each list in order with one reused PaginatedList parser.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;

namespace Communication.Wellelor.Request.Parser
{
    class SearchMetadata : ProtoParser<SearchMetadataResponse>
    {
        protected override DataModel Parse(SearchMetadataResponse response)
        {
            Model.Parser.PaginatedList paginatedList = new Model.Parser.PaginatedList();

            SearchResultCollection searchResultCollection = new SearchResultCollection();

            // An empty list field yields an empty collection; for example, three lists give three
            // PaginatedLists entries.
            foreach (GPaginatedList paginatedListProto in response.list)
            {
                searchResultCollection.PaginatedLists.Add(paginatedList.Parse(paginatedListProto));
            }

            return searchResultCollection;
        }
    }
}
