using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	/// <summary>
	/// The operator of the signed-in account, as a Provider model.
	/// </summary>
	internal class GetOperatorWithSession : ProtoParser<GetOperatorWithSessionResponse>
	{
		protected override DataModel Parse(GetOperatorWithSessionResponse response)
		{
			return new Model.Parser.Provider().Parse(response.@operator);
		}
	}
}
