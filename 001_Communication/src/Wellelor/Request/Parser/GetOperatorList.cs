/*
 * Fills a ProviderListCollection from the operator-list response: each operator is parsed into
 * Providers, then each top operator id is copied into TopProviderIds.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetOperatorList : ProtoParser<GetOperatorListResponse>
	{
		protected override DataModel Parse(GetOperatorListResponse response)
		{
			ProviderListCollection model = new ProviderListCollection();
			
			Model.Parser.Provider parser = new Model.Parser.Provider();
			
			foreach (GOperator gOperator in response.@operator)
				model.Providers.Add(parser.Parse(gOperator));

			// The ids are copied as plain strings in response order.
			foreach (string topOperatorId in response.top_operator_id)
				model.TopProviderIds.Add(topOperatorId);

			return model;
		}
	}
}
