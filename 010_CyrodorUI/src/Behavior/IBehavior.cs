/*
 * Declares a disposable behavior with a binding step and lifecycle hooks that mirror IController's
 * pause, resume and transition-complete calls.
 */
using System;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Behavior
{
    public interface IBehavior : IDisposable
    {
        #region Methods
        void DoBinding(Binding bindingView);
        void OnCreate();
        void Pause();
        void PauseTransitionComplete();
        void Resume();
        void ResumeTransitionComplete();
        #endregion
    }
}
