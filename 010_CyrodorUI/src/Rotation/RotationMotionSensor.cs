using System;
using Cyrodor.UI.Device;

namespace Cyrodor.UI.Rotation
{
    /// <summary>
    /// Orientation from the motion sensor. The app reads no sensor on Android, so it reports the
    /// sensor as unsupported, does not activate and raises no rotation.
    /// </summary>
    public class RotationMotionSensor : IRotationMotionSensor
    {
        public bool MotionSensorSupported => false;

        public event EventHandler<DeviceOrientation> OnMotionSensorRotation { add { } remove { } }

        public bool ActivateMotionSensor(bool activate) => false;
    }
}
