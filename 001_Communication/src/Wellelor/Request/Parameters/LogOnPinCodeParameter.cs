/*
 * PIN-code variant of LogOnParameter: FillProto writes the PIN string into the login request's
 * PIN-code parameters block.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    class LogOnPinCodeParameter : LogOnParameter
    {
        public string PinCode { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            proto.pin_code_login_parameters = new GPinCodeLoginParameters { pin_code = PinCode };
        }
    }
}
