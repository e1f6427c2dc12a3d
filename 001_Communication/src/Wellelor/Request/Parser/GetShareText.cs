/*
 * Passes the whole share-text response to a ShareText parser and returns the model it builds.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetShareText : ProtoParser<GetShareTextResponse>
	{
		protected override DataModel Parse(GetShareTextResponse response)
		{
			Model.Parser.ShareText model = new Model.Parser.ShareText();
			
			return model.Parse(response);
		}
	}
}
