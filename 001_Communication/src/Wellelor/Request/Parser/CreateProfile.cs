/*
 * Reads the profile list from a create-profile response and returns the model that a new
 * ProfileCollection parser builds from it.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class CreateProfile : ProtoParser<CreateProfileResponse>
	{
		protected override DataModel Parse(CreateProfileResponse response)
		{
			GProfileList profileList = response.profile_list;

			Model.Parser.ProfileCollection model = new Model.Parser.ProfileCollection();

			return model.Parse(profileList);
		}
	}
}
