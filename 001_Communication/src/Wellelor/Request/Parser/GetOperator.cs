/*
 * Converts the single operator in the response into a provider model with a new Provider parser.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetOperator : ProtoParser<GetOperatorResponse>
	{
		protected override DataModel Parse(GetOperatorResponse response)
		{
			return new Model.Parser.Provider().Parse(response.@operator);
		}
	}
}
