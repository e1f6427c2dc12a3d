/*
 * Builds a RecommendationList by parsing each recommendation in order. If the message has
 * displayed criteria, RecommendationCriteria then writes the criteria text and the comma-joined
 * highlight coordinates into the same model.
 */
using Communication.Wellelor.Request;
using System.Linq;
using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model.Parser
{
    class RecommendationList
    {
        public virtual Communication.Wellelor.Model.RecommendationList Parse(GRecommendationList proto)
        {
            Communication.Wellelor.Model.RecommendationList model = new Communication.Wellelor.Model.RecommendationList();
            // The projection pairs every recommendation with its own new Recommendation parser and
            // then parses it, giving the same list as one parser called per item in sequence.
            foreach (var recommendation in proto.recommendations.Select(recommendation =>
                new
                {
                    recommendation,
                    parser = new Recommendation()
                })
                .Select(d => d.parser.Parse(d.recommendation)))
            {
                model.Recommendations.Add(recommendation);
            }

            if (proto.displayed_criteria != null)
            {
                RecommendationCriteria.Parse(model, proto.displayed_criteria);
            }

            return model;
        }
    }

    static class RecommendationCriteria
    {
        public static void Parse(Communication.Wellelor.Model.RecommendationList model, GRecommendationCriteria proto)
        {
            model.CriteriaMessage = proto.display_string;
            model.CriteriaHighlightCoordinates = ParserHelper.RetrieveHighlightCoordinates(proto.highlight_coordinates);
        }
    }
}
