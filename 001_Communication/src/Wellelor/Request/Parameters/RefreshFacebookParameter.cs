/*
 * Facebook variant of RefreshParameter: FillProto puts the access token into the refresh request's
 * Facebook parameters block, replacing any earlier one.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    class RefreshFacebookParameter : RefreshParameter
    {
        public string AccessToken { get; set; }

        public override void FillProto(ref LoginRefreshRequest proto)
        {
            proto.facebook_parameters = new GFacebookRefreshParameters { access_token = AccessToken };
        }
    }
}
