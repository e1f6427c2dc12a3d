// Stand-in for Android.Telephony.TelephonyManager: the SIM operator of this stand-in device.
namespace Android.Telephony
{
    public partial class TelephonyManager : Java.Lang.Object
    {
        public string SimOperatorName { get; set; } = "";
    }
}
