/*
 * Converts a profile message into a UserProfile. The name is copied, every login source is mapped
 * through ProtobufUtil, and each user setting's key and key_value are added to UserSettings.
 */
using System;
using Communication.Wellelor.Request;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class Profile
    {
        public virtual UserProfile Parse(GProfile proto)
        {
            var profileVersionParser = new ProfileVersion();
            UserProfile model = new UserProfile()
            {
                ProfileVersion = profileVersionParser.Parse(proto.profile_version_id),
                Name = proto.profile_name
            };

            foreach (GLoginType.Enum logOnType in proto.login_source)
            {
                model.LogOnSources.Add(ProtobufUtil.ToWellelorLogOnType(logOnType));
            }

            foreach (var keyValue in proto.user_setting)
            {
                model.UserSettings.Add(keyValue.key, keyValue.key_value);
            }

            return model;
        }
    }
}
