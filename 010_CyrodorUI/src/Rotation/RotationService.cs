/*
 * Puts orientation control, auto-rotate detection, rotation detection and the motion sensor behind
 * one service. Most members just pass through to the injected parts. The auto-rotate and
 * motion-sensor events hand their handlers straight on, so subscriptions live in those objects.
 * Rotation is the exception: the constructor hooks the detector's callback to update DeviceConfig
 * and then raise this class's own OnRotation. Dispose unhooks that callback and drops all
 * OnRotation subscribers.
 */
using System;
using System.Linq;
using Cyrodor.UI.Device;

namespace Cyrodor.UI.Rotation
{
    public class OnRotationEventArgs : EventArgs
    {
        public DeviceConfig DeviceConfig
        {
            get; set;
        }
    }

    public class RotationService : IRotationService
    {
        public bool AutoRotateEnabled => autoRotateDetector.AutoRotateEnabled;

        /// <summary>
        /// Holds the initial config until the first detected rotation replaces it.
        /// </summary>
        public DeviceConfig DeviceConfig { get; private set; }

        public DeviceOrientation SupportedOrientation
        {
            get
            {
                return orientationManager.SupportedOrientation;
            }
            set
            {
                orientationManager.SupportedOrientation = value;
            }
        }

        public bool MotionSensorSupported => rotationMotionSensor.MotionSensorSupported;

        public event EventHandler<bool> OnAutoRotateToggle
        {
            add => autoRotateDetector.OnAutoRotateToggle += value;
            remove => autoRotateDetector.OnAutoRotateToggle -= value;
        }

        public event EventHandler<DeviceOrientation> OnMotionSensorRotation
        {
            add => rotationMotionSensor.OnMotionSensorRotation += value;
            remove => rotationMotionSensor.OnMotionSensorRotation -= value;
        }

        public event EventHandler<OnRotationEventArgs> OnRotation
        {
            add
            {
                // A handler that is already subscribed is not added a second time. The backing
                // delegate starts as a no-op, so GetInvocationList never sees null.
                if (!onRotation.GetInvocationList().Contains(value))
                {
                    onRotation += value;
                }
            }
            remove => onRotation -= value;
        }

        public RotationService(DeviceConfig initialDeviceConfig,
            IOrientationManager orientationManager,
            IRotationDetector rotationDetector,
            IRotationMotionSensor rotationMotionSensor,
            IAutoRotateDetector autoRotateDetector)
        {
            // All five dependencies are required; any null throws, and the one named in the
            // exception is the first null in this order.
            this.DeviceConfig = initialDeviceConfig ?? throw new ArgumentNullException(nameof(initialDeviceConfig));
            this.orientationManager = orientationManager ?? throw new ArgumentNullException(nameof(orientationManager));
            this.rotationMotionSensor = rotationMotionSensor ?? throw new ArgumentNullException(nameof(rotationMotionSensor));
            this.autoRotateDetector = autoRotateDetector ?? throw new ArgumentNullException(nameof(autoRotateDetector));
            this.rotationDetector = rotationDetector ?? throw new ArgumentNullException(nameof(rotationDetector));

            rotationDetector.OnRotationDetectedAction = (config) =>
            {
                // Updated before subscribers are raised, so a handler that reads DeviceConfig sees
                // the new value.
                DeviceConfig = config;
                onRotation(this, new OnRotationEventArgs { DeviceConfig = config });
            };
        }

        public bool ActivateMotionSensor(bool activate)
        {
            return rotationMotionSensor.ActivateMotionSensor(activate);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                rotationDetector.OnRotationDetectedAction = null;
                // A no-op replacement rather than null keeps a late raise and the add accessor's
                // invocation-list check working.
                onRotation = (sender, config) => { };
            }
        }

        private readonly IAutoRotateDetector autoRotateDetector;

        private readonly IOrientationManager orientationManager;

        private readonly IRotationDetector rotationDetector;

        private readonly IRotationMotionSensor rotationMotionSensor;

        private EventHandler<OnRotationEventArgs> onRotation = (sender, config) => { };
    }
}
