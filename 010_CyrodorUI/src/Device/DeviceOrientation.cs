/*
 * Lists device orientations; Any is first, so it is the default.
 */
namespace Cyrodor.UI.Device
{
    public enum DeviceOrientation
    {
        Any,
        Landscape,
        Portrait
    }
}
