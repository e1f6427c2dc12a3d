/*
 * Performs the same mapping as GetTermsAndConditions on the same response type: the content field
 * becomes the Data of a new Content model.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
    class GetTermsAndConditionsWithoutSession : ProtoParser<GetTermsAndConditionsResponse>
    {
        protected override DataModel Parse(GetTermsAndConditionsResponse response)
        {
            return new Content { Data = response.content };
        }
    }
}
