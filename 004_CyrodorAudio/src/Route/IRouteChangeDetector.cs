using System;
using Cyrodor.Audio.Route;

namespace Cyrodor.Audio.Route
{
    /// <summary>
    /// Enum RouteChangeType.
    /// </summary>
    public enum RouteChangeType
    {
        /// <summary>
        /// The became noisy
        /// </summary>
        BecameNoisy
    }

    /// <summary>
    /// Reports output route changes, such as headphones being unplugged, only while Enabled is
    /// true.
    /// </summary>
    public interface IRouteChangeDetector
    {
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="IRouteChangeDetector" /> is enabled.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        bool Enabled { get; set; }

        /// <summary>
        /// Occurs when [media route changed].
        /// </summary>
        event Action<RouteChangeType> MediaRouteChanged;
    }
}
