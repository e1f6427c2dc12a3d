// Stand-in for Play services CastDevice: a cast receiver on the network.
namespace Android.Gms.Cast
{
    public partial class CastDevice : Java.Lang.Object
    {
        public CastDevice(string deviceId, string friendlyName)
        {
            DeviceId = deviceId;
            FriendlyName = friendlyName;
        }

        public string DeviceId { get; }

        public string FriendlyName { get; }
    }
}
