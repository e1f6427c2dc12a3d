/*
 * Builds a request that selects a permanent profile, always setting get_profile_list to true, and
 * reports the Profile sequential type.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Implementation
{
	internal class SelectPermanentProfile : BaseRequest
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
				return "SelectPermanentProfile";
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
			SelectPermanentProfileRequest selectPermanentProfileRequest = new SelectPermanentProfileRequest
			{
				session_token = Token,
				get_profile_list = true
			};
			// ProfileVersion is optional here. When it is null, the request carries only the token
			// and the list flag, with no profile_version_id.
			if (ProfileVersion != null)
			{
				selectPermanentProfileRequest.profile_version_id = new GProfileVersionId
				{
					id = ProfileVersion.VersionId,
					profile_id = new GProfileId
					{
						id = ProfileVersion.ProfileId
					}
				};
			}
			return selectPermanentProfileRequest;
		}
	}
}
