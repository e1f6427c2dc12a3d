/*
 * Maps the update-profile response to a profile model via the Profile model parser, reading only
 * the response's profile field.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;

namespace Communication.Wellelor.Request.Parser
{
    class UpdateProfile : ProtoParser<UpdateProfileResponse>
    {
        protected override DataModel Parse(UpdateProfileResponse response)
        {
            return new Profile().Parse(response.profile);
        }
    }
}
