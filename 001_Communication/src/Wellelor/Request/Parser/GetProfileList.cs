/*
 * Returns the profiles from a profile-list response as the model that a new ProfileCollection
 * parser builds from the profile_list field.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetProfileList : ProtoParser<GetProfileListResponse>
	{
		protected override DataModel Parse(GetProfileListResponse response)
		{
			GProfileList profileList = response.profile_list;

			Model.Parser.ProfileCollection model = new Model.Parser.ProfileCollection();

			return model.Parse(profileList);
		}
	}
}
