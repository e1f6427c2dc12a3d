/*
 * Builds a DeleteProfile request naming one profile version. GetData nests the caller's
 * ProfileVersion into the proto shape: VersionId goes into GProfileVersionId.id and ProfileId into
 * its inner GProfileId.
 */
using Communication.Wellelor.Request;
using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    class DeleteProfile : BaseRequest
    {
        /// <summary>
        /// This must be set before GetData is called, because GetData reads VersionId and ProfileId
        /// from it without a null check.
        /// </summary>
        public virtual ProfileVersion ProfileVersion { private get; set; }

        public override Exclusivity Exclusivity
        {
            get
            {
                return Communication.Wellelor.Request.Exclusivity.None;
            }
        }

        public override string Path
        {
            get
            {
                return "DeleteProfile";
            }
        }

        public override SequentialType SequentialType
        {
            get
            {
                return Communication.Wellelor.Request.SequentialType.Profile;
            }
        }

        public override IExtensible GetData()
        {
            var data = new DeleteProfileRequest()
            {
                session_token = this.Token,
                profile_version_id = new GProfileVersionId()
                {
                    id = ProfileVersion.VersionId,
                    profile_id = new GProfileId
                    {
                        id = ProfileVersion.ProfileId
                    }
                }
            };
            return (data);
        }
    }
}
