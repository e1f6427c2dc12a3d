/*
 * Apple sign-in variant of LogOnParameter: FillProto puts the stored authorization code into the
 * login request's Apple parameters block.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    class LogOnAppleParameter : LogOnParameter
    {
        public string AuthorizationCode { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            proto.apple_parameters = new GAppleLoginParameters { authorization_code = AuthorizationCode };
        }
    }
}
