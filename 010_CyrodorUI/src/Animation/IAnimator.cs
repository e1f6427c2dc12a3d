using System;

namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// Drives an animation; start, cancel and running state refer to that animation.
    /// </summary>
    public interface IAnimator : IDisposable
    {
        #region Methods
        // Cancels animation
        void Cancel();
        // Checking is animation in progress
        bool IsRunning();
        // Starting the animation
        void Start();

        #endregion

        #region Properties

        IAnimation Animation { get; }

        #endregion
    }
}
