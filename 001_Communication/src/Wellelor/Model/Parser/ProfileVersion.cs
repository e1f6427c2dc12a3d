/*
 * Creates a ProfileVersion from a version-id message, taking VersionId from its id and ProfileId
 * from the nested profile_id message, which therefore must be present.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class ProfileVersion
    {
        public virtual Communication.Wellelor.Model.ProfileVersion Parse(GProfileVersionId proto)
        { 
            Communication.Wellelor.Model.ProfileVersion model = new Communication.Wellelor.Model.ProfileVersion()
            {
                VersionId = proto.id,
                ProfileId = proto.profile_id.id
            };

            return model;
        }
    }
}
