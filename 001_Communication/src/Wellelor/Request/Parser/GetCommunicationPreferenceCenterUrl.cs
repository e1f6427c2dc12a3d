/*
 * Wraps the preference-center URL from the response in a UserPreferenceCenterData model.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetCommunicationPreferenceCenterUrl : ProtoParser<GetCommunicationPreferenceCenterUrlResponse>
	{
		protected override DataModel Parse(GetCommunicationPreferenceCenterUrlResponse response)
		{
			UserPreferenceCenterData userPreferenceCenterData = new UserPreferenceCenterData();
			
			// The URL is copied only when the response marks it as specified; otherwise Data keeps
			// whatever value the new model starts with.
			if(response.communication_preference_center_urlSpecified)
				userPreferenceCenterData.Data = response.communication_preference_center_url;
			
			return userPreferenceCenterData;
		}
	}
}
