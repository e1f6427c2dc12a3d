/*
 * An abstract description of the screen: an orientation plus a width and a height. It compares two
 * configurations by those three values and formats them for logging.
 */
using System;

namespace Cyrodor.UI.Device
{
    public abstract class DeviceConfig : IDisposable
    {
        public abstract DeviceOrientation Orientation { get; }
        public abstract int ScreenHeight { get; }
        public abstract int ScreenWidth { get; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This is an overload taking DeviceConfig, so Equals(object) and == keep reference
        /// semantics. Two configs are equal only when orientation, width and height all match, and
        /// null never equals.
        /// </summary>
        public bool Equals(DeviceConfig config)
        {
            if (config == null)
            {
                return false;
            }

            return Orientation == config.Orientation && ScreenWidth == config.ScreenWidth && ScreenHeight == config.ScreenHeight;
        }

        public override string ToString()
        {
            // Produces text such as "<Portrait 411 x 846>".
            return $"<{Orientation} {ScreenWidth} x {ScreenHeight}>";
        }

        protected virtual void Dispose(bool disposing)
        {

        }
    }
}
