/*
 * Builds a ResetProfileRequest for one profile version, nesting the profile id inside the version
 * id, and reports the Profile sequential type.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Implementation
{
	internal class ResetProfile : BaseRequest
	{
		public virtual ProfileVersion ProfileVersion { private get; set; }

		public override Exclusivity Exclusivity
		{
			get
			{
				return Exclusivity.None;
			}
		}

		public override string Path
		{
			get
			{
				return "ResetProfile";
			}
		}

		public override SequentialType SequentialType
		{
			get
			{
				return SequentialType.Profile;
			}
		}

		public override IExtensible GetData()
		{
			// ProfileVersion must be assigned before GetData. Unlike SelectPermanentProfile, this
			// class has no null check, so an unset value throws here.
			return new ResetProfileRequest
			{
				session_token = Token,
				profile_version_id = new GProfileVersionId
				{
					id = ProfileVersion.VersionId,
					profile_id = new GProfileId
					{
						id = ProfileVersion.ProfileId
					}
				}
			};
		}
	}
}
