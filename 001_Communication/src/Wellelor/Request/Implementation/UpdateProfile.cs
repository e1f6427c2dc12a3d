/*
 * Builds the request that updates a profile version with an optional new name and user settings,
 * in the Profile sequence with no exclusivity.
 */
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Implementation
{
    internal class UpdateProfile : BaseRequest
    {
        #region Properties

        public override Exclusivity Exclusivity
        {
            get { return Exclusivity.None; }
        }

        public override string Path
        {
            get { return "UpdateProfile"; }
        }

        public override SequentialType SequentialType
        {
            get { return SequentialType.Profile; }
        }

        public virtual string Name { private get; set; }

        public virtual ProfileVersion ProfileVersion { private get; set; }

        public virtual IDictionary<string, string> UserSettings { private get; set; }

        #endregion

        #region Methods

        public override global::ProtoBuf.IExtensible GetData()
        {
            // ProfileVersion must be set, since a null one throws NullReferenceException here.
            var request = new UpdateProfileRequest
                {
                    session_token = Token,
                    profile_version_id = new GProfileVersionId
                        {
                            id = ProfileVersion.VersionId,
                            profile_id = new GProfileId { id = ProfileVersion.ProfileId }
                        }
                };

            // A null or empty Name leaves profile_name unset, so this request never sends an empty
            // name.
            if (!string.IsNullOrEmpty(Name))
            {
                request.profile_name = Name;
            }

            // Each settings pair becomes one GKeyValue in the dictionary's order, so two settings
            // give two entries, and a null dictionary sends none.
            if (UserSettings != null)
            {
                foreach (var pair in UserSettings)
                {
                    request.user_setting.Add(new GKeyValue
                        {
                            key = pair.Key,
                            key_value = pair.Value
                        });
                }
            }

            return request;
        }

        #endregion
    }
}
