// Stand-in for Android.Transitions.Transition: duration, interpolator and listeners.
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Transitions
{
    public abstract partial class Transition : Java.Lang.Object
    {
        public partial interface ITransitionListener : IJavaObject
        {
            void OnTransitionCancel(Transition transition);
            void OnTransitionEnd(Transition transition);
            void OnTransitionPause(Transition transition);
            void OnTransitionResume(Transition transition);
            void OnTransitionStart(Transition transition);
        }

        internal List<ITransitionListener> Listeners { get; } = new List<ITransitionListener>();

        public long Duration { get; private set; } = 300;

        public long StartDelay { get; private set; }

        public virtual Transition SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        public virtual Transition SetStartDelay(long startDelay)
        {
            StartDelay = startDelay;
            return this;
        }

        /// <summary>
        /// The interpolator is discarded here, while Android keeps it on the transition.
        /// </summary>
        public virtual Transition SetInterpolator(Android.Animation.ITimeInterpolator interpolator) => this;

        public Transition SetInterpolator(Android.Views.Animations.IInterpolator interpolator) => this;

        public virtual Transition AddListener(ITransitionListener listener)
        {
            Listeners.Add(listener);
            return this;
        }
    }
}
