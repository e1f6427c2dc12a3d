/*
 * A write-only callback that receives DeviceConfig, and a handler method matching the
 * EventHandler<OnRotationEventArgs> signature.
 */
using System;
using Cyrodor.UI.Device;

namespace Cyrodor.UI.Rotation
{
    public interface IRotationDetector : IDisposable
    {
        Action<DeviceConfig> OnRotationDetectedAction { set; }
        void OnRotationDetected(object sender, OnRotationEventArgs eventArgs);
    }
}
