/*
 * Facebook variant of LogOnParameter: FillProto places the access token, unchanged, into the login
 * request's Facebook parameters block.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    class LogOnFacebookParameter : LogOnParameter
    {
        public string AccessToken { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            proto.facebook_parameters = new GFacebookLoginParameters { access_token = AccessToken };
        }
    }
}
