// Stand-in for Android.Animation.Animator: listeners, duration, delay and interpolator. Runs on the
// looper of the thread that starts it (the main looper otherwise): start after the delay, then
// the end value and the end after the duration; Cancel ends it at once.
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Android.Animation
{
    public abstract partial class Animator : Java.Lang.Object
    {
        public partial interface IAnimatorListener : IJavaObject
        {
            void OnAnimationCancel(Animator animation);
            void OnAnimationEnd(Animator animation);
            void OnAnimationRepeat(Animator animation);
            void OnAnimationStart(Animator animation);
        }

        readonly List<IAnimatorListener> listeners = new List<IAnimatorListener>();
        Handler handler;

        public IList<IAnimatorListener> Listeners => listeners.ToArray();

        public long StartDelay { get; set; }

        public virtual long Duration { get; protected set; } = 300;

        public ITimeInterpolator Interpolator { get; private set; }

        public bool IsStarted { get; private set; }

        public bool IsRunning { get; private set; }

        public void AddListener(IAnimatorListener listener) => listeners.Add(listener);

        public void RemoveAllListeners() => listeners.Clear();

        public virtual void SetInterpolator(ITimeInterpolator value) => Interpolator = value;

        /// <summary>The view interpolators are time interpolators on Android.</summary>
        public void SetInterpolator(Android.Views.Animations.IInterpolator value) => Interpolator = value;

        public virtual void Start()
        {
            handler = new Handler(Looper.MyLooper() ?? Looper.MainLooper);
            IsStarted = true;
            handler.PostDelayed(() =>
            {
                IsRunning = true;
                foreach (IAnimatorListener listener in Listeners) listener.OnAnimationStart(this);
                handler.PostDelayed(Finish, Duration);
            }, StartDelay);
        }

        public virtual void Cancel()
        {
            if (!IsStarted)
                return;
            handler.RemoveCallbacksAndMessages(null);
            IsStarted = IsRunning = false;
            foreach (IAnimatorListener listener in Listeners) listener.OnAnimationCancel(this);
            foreach (IAnimatorListener listener in Listeners) listener.OnAnimationEnd(this);
        }

        /// <summary>Called when the duration has passed: apply the end value.</summary>
        protected virtual void OnEnd() { }

        void Finish()
        {
            OnEnd();
            IsStarted = IsRunning = false;
            foreach (IAnimatorListener listener in Listeners) listener.OnAnimationEnd(this);
        }
    }
}
