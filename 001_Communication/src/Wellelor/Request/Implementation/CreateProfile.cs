/*
 * Builds a CreateProfile request that carries only the inherited session token. The overrides give
 * it no exclusivity and the Profile sequential type, which it shares with DeleteProfile.
 */
using Communication.Wellelor.Request;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    class CreateProfile : BaseRequest
    {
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
                return "CreateProfile";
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
            // No profile details are sent. The request body is the token alone.
            var data = new CreateProfileRequest()
            {
                session_token = this.Token
            };

            return data;
        }
    }
}
