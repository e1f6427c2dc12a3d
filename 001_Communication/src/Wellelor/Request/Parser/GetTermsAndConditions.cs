/*
 * Maps the terms-and-conditions response to a Content model whose Data is the response's content
 * field, unmodified.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
    class GetTermsAndConditions : ProtoParser<GetTermsAndConditionsResponse>
    {
        protected override DataModel Parse(GetTermsAndConditionsResponse response)
        {
            return new Content { Data = response.content };
        }
    }
}
