/*
 * Builds the same FeatureList shape as the session-based features parser, but from the response
 * type used without a session; each valid feature is converted and added in order.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetFeaturesWithoutSession : ProtoParser<GetFeaturesWithoutSessionResponse>
	{
		protected override DataModel Parse(GetFeaturesWithoutSessionResponse response)
		{
			Model.Parser.Feature featureParser = new Model.Parser.Feature();

			FeatureList featureList = new FeatureList();
			foreach (GFeature feature in response.valid_features)
			{
				featureList.Features.Add(featureParser.Parse(feature));
			}

			return featureList;
		}
	}
}
