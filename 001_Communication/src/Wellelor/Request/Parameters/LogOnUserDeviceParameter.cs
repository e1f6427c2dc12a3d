/*
 * Device-based variant of LogOnParameter; it carries no data, so FillProto just attaches an empty
 * user-device parameters block.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    class LogOnUserDeviceParameter : LogOnParameter
    {
        public override void FillProto(ref LoginRequest proto)
        {
            proto.user_device_login_parameters = new GUserDeviceLoginParameters();
        }
    }
}
