/*
 * Gathers the valid features from the response into a FeatureList, converting each GFeature with
 * one Feature parser in response order.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetFeatures : ProtoParser<GetFeaturesResponse>
	{
		protected override DataModel Parse(GetFeaturesResponse response)
		{
			Model.Parser.Feature featureParser = new Model.Parser.Feature();

			FeatureList featureList = new FeatureList();
			// Only valid_features is read from the response.
			foreach (GFeature feature in response.valid_features)
			{
				featureList.Features.Add(featureParser.Parse(feature));
			}

			return featureList;
		}
	}
}
