using Android.Animation;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Threading;
using System;

namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// Android Animator Listener.
    /// </summary>
    public class AnimatorListener : Java.Lang.Object, Animator.IAnimatorListener
    {
        #region Private Data
        // Because some animation on some devics call both OnAnimtionCancel and OnAnimationEnd callback's we track the first one 
        // if we see it we do nothing with OnAnimationEnd 
        private bool alreadyEnded = false;
        /// <summary>
        /// Resolved when the listener is constructed, so IUIThreadQueue must already be registered
        /// with the ServiceLocator.
        /// </summary>
        private readonly IUIThreadQueue uiThread = ServiceLocator.GetService<IUIThreadQueue>();

        #endregion

        #region Properties
        /// <summary>
        /// Gets and sets the OnAnimationEndAction. OnAnimationEndAction.
        /// </summary>
        /// <value>OnAnimationEndAction.</value>
        public Action<bool> OnAnimationEndAction { get; set; }

        /// <summary>
        /// Gets ands set the OnAnimationStartAction. OnAnimationStartAction.
        /// </summary>
        /// <value>OnAnimationStartAction.</value>
        public Action OnAnimationStartAction { get; set; }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            OnAnimationEndAction = null;
            OnAnimationStartAction = null;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Reported as cancelled (true). The end action is posted so it runs later on the UI
        /// thread, not inside the animator callback.
        /// </summary>
        void Android.Animation.Animator.IAnimatorListener.OnAnimationCancel(Animator animation)
        {
            if (alreadyEnded == false)
            {
                alreadyEnded = true;
                // Captured before posting, so the action still runs if Dispose clears the property
                // before the post executes.
                var onAnimationEndAction = OnAnimationEndAction;
                uiThread.Post(() => { onAnimationEndAction?.Invoke(true); });
            }
        }

        void Android.Animation.Animator.IAnimatorListener.OnAnimationEnd(Animator animation)
        {
            if (alreadyEnded == false)
            {
                alreadyEnded = true;
                var onAnimationEndAction = OnAnimationEndAction;
                uiThread.Post(() => { onAnimationEndAction?.Invoke(false); });
            }
        }

        void Android.Animation.Animator.IAnimatorListener.OnAnimationRepeat(Animator animation)
        {
        }

        void Android.Animation.Animator.IAnimatorListener.OnAnimationStart(Animator animation)
        {
            // Reset so that a restarted animator reports its end again.
            alreadyEnded = false;
            OnAnimationStartAction?.Invoke();
        }
        #endregion
    }
}
