/*
 * Builds the request that switches the session to another profile version, in the Profile sequence
 * with no exclusivity.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Implementation
{
    internal class SwitchProfile : BaseRequest
    {
        #region Properties

        public override Exclusivity Exclusivity
        {
            get { return Exclusivity.None; }
        }

        public override string Path
        {
            get { return "SwitchProfile"; }
        }

        public override SequentialType SequentialType
        {
            get { return SequentialType.Profile; }
        }

        public virtual ProfileVersion ProfileVersion { private get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Nests ProfileVersion's version id and profile id into a GProfileVersionId.
        /// ProfileVersion must be set before GetData, since a null one throws
        /// NullReferenceException here.
        /// </summary>
        public override global::ProtoBuf.IExtensible GetData()
        {
            return new SwitchProfileRequest
                {
                    session_token = Token,
                    profile_version_id = new GProfileVersionId
                        {
                            id = ProfileVersion.VersionId,
                            profile_id = new GProfileId { id = ProfileVersion.ProfileId }
                        }
                };
        }

        #endregion
    }
}
