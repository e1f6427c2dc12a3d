/*
 * Declares GetId, which returns an identifier for the device as a string.
 */
namespace Cyrodor.UI.Device
{
    public interface IDeviceId
    {
        string GetId();
    }
}
