/*
 * Username-and-password variant of LogOnParameter; FillProto copies both values unchanged into the
 * login request's user-pass parameters block, replacing any earlier block of that kind.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    class LogOnUserPassParameter : LogOnParameter
    {
        public string Password { get; set; }

        public string Username { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            proto.user_pass_parameters = new GUserPassLoginParameters
            {
                username = Username,
                password = Password
            };
        }
    }
}
