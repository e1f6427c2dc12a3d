/*
 * Parses the response's item field as a paginated list and returns that model directly.
 */
using Communication.Wellelor.Model.Parser;
using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetChannelsByChannelListIdParser : ProtoParser<GetChannelsByChannelListIdResponse>
	{
		protected override DataModel Parse(GetChannelsByChannelListIdResponse response)
		{
			return  new Model.Parser.PaginatedList().Parse(response.item);
		}
	} 
}
