using System;
using Cyrodor.UI.Device;

namespace Cyrodor.UI.Rotation
{
    public interface IRotationMotionSensor
    {
        /// <summary>
        /// Choose to activate or not the global motion sensor
        /// </summary>
        /// <param name="activate">If set to <c>true</c> activate.</param>
        /// <returns>true if activation was successful, false otherwise. Activation is successful, if DeviceMotion is available. On some devices
        /// like the iPod/iPhone 4th Generations this service is not available.</returns>
        bool ActivateMotionSensor(bool activate);

        /// <summary>
        /// Occurs when device orientation changed
        /// </summary>
        event EventHandler<DeviceOrientation> OnMotionSensorRotation;

        /// <summary>
        /// Gets a value indicating whether this motion sensor is supported on the device.
        /// </summary>
        /// <value><c>true</c> if motion sensor supported; otherwise, <c>false</c>.</value>
        bool MotionSensorSupported { get; }
    }
}
