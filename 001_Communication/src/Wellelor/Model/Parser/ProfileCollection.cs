/*
 * Builds a ProfileCollection from a profile list message. The allowed maximum is copied, and each
 * profile is parsed by one shared Profile parser in message order.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class ProfileCollection
    {
        public virtual Communication.Wellelor.Model.ProfileCollection Parse(GProfileList proto)
        {
            Profile profileParser = new Profile();
            ProfileVersion profileVersionParser = new ProfileVersion();

            Communication.Wellelor.Model.ProfileCollection model = new Communication.Wellelor.Model.ProfileCollection();
            // A missing current version gives null here, unlike Profile.Parse, which always parses
            // its version.
            model.CurrentProfileVersion = proto.current_user_profile_version_id == null ? null : profileVersionParser.Parse(proto.current_user_profile_version_id);
            model.MaxAllowedNbr = proto.num_max_profile_allowed;
            foreach (GProfile gProfile in proto.profile)
            {
                model.Profiles.Add(profileParser.Parse(gProfile));
            }

            return model;
        }
    }
}
