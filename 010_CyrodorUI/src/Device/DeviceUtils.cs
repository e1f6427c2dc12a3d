/*
 * Holds process-wide tablet and platform flags that must be set once through the Init methods.
 * OnPlatform runs or evaluates the delegate that matches the current platform, with an optional
 * fallback.
 */
using System;

namespace Cyrodor.UI.Device
{
    public static class DeviceUtils
    {
        private static bool? _isTablet;
        private static Platform? _platform;

        public static bool IsTablet
        {
            // Reading Value on an unset nullable throws InvalidOperationException, so IsTablet and
            // Platform fail until InitIsTablet and InitPlatform have been called.
            get { return _isTablet.Value; }
        }

        public static Platform Platform
        {
            get { return _platform.Value; }
        }

        public static void InitIsTablet(bool isTablet)
        {
            _isTablet = isTablet;
        }

        public static void InitPlatform(Platform platform)
        {
            _platform = platform;
        }

        /// <summary>
        /// The matching platform delegate runs and returns early. If it is null, aDefault runs
        /// instead, and nothing happens when that is also null. Any platform other than IOS or
        /// Android throws ArgumentOutOfRangeException even when aDefault is given.
        /// </summary>
        public static void OnPlatform(Action iOS = null, Action android = null, Action aDefault = null)
        {
            switch (_platform.Value)
            {
                case Platform.IOS:
                    if (iOS != null)
                    {
                        iOS();
                        return;
                    }

                    break;

                case Platform.Android:
                    if (android != null)
                    {
                        android();
                        return;
                    }

                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
            aDefault?.Invoke();
        }

        public static T OnPlatform<T>(Func<T> iOS = null, Func<T> android = null, Func<T> aDefault = null)
        {
            switch (_platform.Value)
            {
                case Platform.IOS:
                    if (iOS != null)
                    {
                        return iOS();
                    }

                    break;

                case Platform.Android:
                    if (android != null)
                    {
                        return android();
                    }

                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // With no matching delegate and no fallback, the result is default(T), for example
            // null for reference types or 0 for int.
            return aDefault != null ? aDefault() : default(T);
        }
    }
}
