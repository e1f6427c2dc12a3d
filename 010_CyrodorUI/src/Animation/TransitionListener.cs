/*
 * Adapts Android transition callbacks to start and end actions. The start action runs directly on
 * the callback's thread. End and cancel are reported at most once per run and posted to the UI
 * thread queue, with true meaning the transition was canceled.
 */
using System;
using Android.Transitions;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Threading;
using Android.Runtime;
using Java.Lang;

namespace Cyrodor.UI.Animation {
    public class TransitionListener : Java.Lang.Object, Android.Transitions.Transition.ITransitionListener, Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable {
        /// <summary>
        /// Reset at every transition start, so a cancel followed by an end within one run reports
        /// only the first.
        /// </summary>
        private bool alreadyEnded = false;

        /// <summary>
        /// Resolved from ServiceLocator when the listener is constructed, so IUIThreadQueue must
        /// already be registered by then.
        /// </summary>
        private readonly IUIThreadQueue uiThread = ServiceLocator.GetService<IUIThreadQueue>();
        public Action<bool> OnAnimationEndAction { get; set; }
        public Action OnAnimationStartAction { get; set; }

        /// <summary>
        /// After the actions are cleared, later callbacks find nothing to invoke, but an end action
        /// already captured and posted still runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            this.OnAnimationEndAction = null;
            this.OnAnimationStartAction = null;
            base.Dispose(disposing);
        }

        public void OnTransitionCancel(Android.Transitions.Transition transition) {
            if (!this.alreadyEnded) {
                this.alreadyEnded = true;
                // Captured before posting, so the queued call still gets the action even if
                // Dispose clears the property first.
                var runningAction = this.OnAnimationEndAction;
                this.uiThread.Post(delegate {
                    runningAction?.Invoke(true);
                });
            }
        }

        public void OnTransitionEnd(Android.Transitions.Transition transition) {
            if (!this.alreadyEnded) {
                this.alreadyEnded = true;
                var runningAction = this.OnAnimationEndAction;
                this.uiThread.Post(delegate {
                    runningAction?.Invoke(false);
                });
            }
        }

        public void OnTransitionPause(Android.Transitions.Transition transition) {
        }

        public void OnTransitionResume(Android.Transitions.Transition transition) {
        }

        public void OnTransitionStart(Android.Transitions.Transition transition) {
            this.alreadyEnded = false;
            this.OnAnimationStartAction?.Invoke();
        }
    }
}
