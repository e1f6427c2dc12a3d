/*
 * The auto-rotate state plus an event that carries a bool value.
 */
using System;

namespace Cyrodor.UI.Rotation
{
    public interface IAutoRotateDetector
    {
        bool AutoRotateEnabled { get; }

        event EventHandler<bool> OnAutoRotateToggle;
    }
}
