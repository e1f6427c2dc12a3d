/*
 * Unwraps the paginated channel list from the top-channels response and hands it to the shared
 * PaginatedList model parser, returning that parser's result directly.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;

namespace Communication.Wellelor.Request.Parser
{
    class GetTopChannels : ProtoParser<GetTopChannelsResponse>
    {
        protected override DataModel Parse(GetTopChannelsResponse response)
        {
            GPaginatedList paginatedListProto = response.list;
            return new Model.Parser.PaginatedList().Parse(paginatedListProto);
        }
    }
}
