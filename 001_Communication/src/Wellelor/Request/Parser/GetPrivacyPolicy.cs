/*
 * Wraps the privacy-policy content from the response in a Content model's Data field without any
 * transformation.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetPrivacyPolicy : ProtoParser<GetPrivacyPolicyResponse>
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
