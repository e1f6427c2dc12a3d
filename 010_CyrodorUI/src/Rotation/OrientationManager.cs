/*
 * Turns the app's DeviceOrientation choice into an Android requested screen orientation on the
 * current activity. The getter returns the last value that was accepted. The setter uses the
 * sensor-driven variants, so the device may still flip between the two landscape or the two
 * portrait directions.
 */
using System;
using Android.Content.PM;
using Cyrodor.UI.Device;
using IActivityService = Cyrodor.UI.Utils.IActivityService;

namespace Cyrodor.UI.Rotation
{
    public class OrientationManager : IOrientationManager
    {
        public OrientationManager(IActivityService activityService)
        {
            this.activityService = activityService ?? throw new ArgumentNullException(nameof(activityService));
        }

        public DeviceOrientation SupportedOrientation
        {
            get
            {
                return supportedOrientation;
            }
            set
            {
                ScreenOrientation orientation;
                switch (value)
                {
                    case DeviceOrientation.Landscape:
                        orientation = ScreenOrientation.SensorLandscape;
                        break;
                    case DeviceOrientation.Portrait:
                        orientation = ScreenOrientation.SensorPortrait;
                        break;
                    case DeviceOrientation.Any:
                        orientation = ScreenOrientation.FullSensor;
                        break;
                    default:
                        // An unknown value throws before anything is stored, so both the stored
                        // value and the activity stay unchanged.
                        throw new ArgumentOutOfRangeException(nameof(DeviceOrientation), value, null);
                }
                // Stored before the activity is updated; if that assignment throws, the getter
                // already reports the new value.
                supportedOrientation = value;
                activityService.Activity.RequestedOrientation = orientation;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        private readonly IActivityService activityService;
        private DeviceOrientation supportedOrientation;
    }
}
