/*
 * Guest-mode variant of LogOnParameter: FillProto sends the stored unique guest ID in the login
 * request's guest-mode parameters block.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parameters
{
    class LogOnGuestModeParameter : LogOnParameter
    {
        public string UniqueGuestID { get; set; }

        public override void FillProto(ref LoginRequest proto)
        {
            proto.guest_mode_login_parameters = new GGuestModeLoginParameters { unique_guest_id = UniqueGuestID };
        }
    }
}
