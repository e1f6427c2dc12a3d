/*
 * Business username-and-password variant of LogOnParameter; FillProto copies both strings
 * unchanged into the login request's business credentials block, replacing any earlier block of
 * that kind.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    class LogOnBusinessUsernamePasswordParameter : LogOnParameter
    {
        public string Password { get; set; }

        public string Username { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            proto.business_username_password_login_parameters = new GBusinessUsernamePasswordLoginParameters
            {
                username = Username,
                password = Password
            };
        }
    }
}
