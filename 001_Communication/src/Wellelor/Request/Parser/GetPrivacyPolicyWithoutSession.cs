/*
 * Reads the same GetPrivacyPolicyResponse type as the session-based parser and likewise puts its
 * content into a Content model.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetPrivacyPolicyWithoutSession : ProtoParser<GetPrivacyPolicyResponse>
	{
		protected override DataModel Parse(GetPrivacyPolicyResponse response)
		{
			return new Content()
			{
				Data = response.content
			};
		}
	}
}
