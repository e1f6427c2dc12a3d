/*
 * A settable supported orientation; DeviceOrientation's default value is Any.
 */
using Cyrodor.UI.Device;

namespace Cyrodor.UI.Rotation
{
    public interface IOrientationManager
    {
        DeviceOrientation SupportedOrientation { get; set; }
    }
}
