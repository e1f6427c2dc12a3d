/*
 * Declares the shared contract for anything that can be started, cancelled and asked whether it is
 * running, with duration, start delay, start and end callbacks, and disposal.
 */
using System;

namespace Cyrodor.UI.Animation
{
    public interface IAnimatable : IDisposable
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

        int Duration { get; set; }

        Action<bool> OnAnimationEndAction { get; set; }
        Action OnAnimationStartAction { get; set; }

        int StartDelay { get; set; }

        #endregion
    }
}
