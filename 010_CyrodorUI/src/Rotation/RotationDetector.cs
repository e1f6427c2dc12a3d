/*
 * Passes the DeviceConfig from a rotation event on to one callback. The callback can be set but
 * not read from outside, and Dispose clears it.
 */
using System;
using Cyrodor.UI.Device;

namespace Cyrodor.UI.Rotation
{
    public class RotationDetector : IRotationDetector
    {
        public Action<DeviceConfig> OnRotationDetectedAction
        {
            private get;
            set;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Has the shape of an OnRotationEventArgs event handler, so it can be attached straight to
        /// such an event.
        /// </summary>
        public void OnRotationDetected(object sender, OnRotationEventArgs eventArgs)
        {
            var deviceConfig = eventArgs.DeviceConfig;
            OnRotationDetectedAction?.Invoke(deviceConfig);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                OnRotationDetectedAction = null;
            }
        }
    }
}
