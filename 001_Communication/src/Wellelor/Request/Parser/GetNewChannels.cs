using Communication.Wellelor.Model.Parser;
using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	/// <summary>
	/// New channels come back as one paginated list.
	/// </summary>
	internal class GetNewChannels : ProtoParser<GetNewChannelsResponse>
	{
		protected override DataModel Parse(GetNewChannelsResponse response)
		{
			return new Model.Parser.PaginatedList().Parse(response.list);
		}
	} 
}
