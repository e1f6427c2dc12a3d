using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	/// <summary>
	/// The operators detected from the device's network, in the order the server sends them, with
	/// the ids it ranks first.
	/// </summary>
	internal class GetAutoDetectedOperators : ProtoParser<GetAutoDetectedOperatorsResponse>
	{
		protected override DataModel Parse(GetAutoDetectedOperatorsResponse response)
		{
			var model = new ProviderListCollection();
			var parser = new Model.Parser.Provider();

			foreach (GOperator gOperator in response.@operator)
				model.Providers.Add(parser.Parse(gOperator));

			foreach (string topOperatorId in response.top_operator_id)
				model.TopProviderIds.Add(topOperatorId);

			return model;
		}
	}
}
