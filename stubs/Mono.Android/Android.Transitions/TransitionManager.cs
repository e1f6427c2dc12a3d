// Stand-in for Android.Transitions.TransitionManager: the layout change made after
// BeginDelayedTransition is already in place (nothing is drawn), so the transition starts and
// ends on the main looper after its delay and duration.
using Android.OS;
using Android.Views;

namespace Android.Transitions
{
    public partial class TransitionManager : Java.Lang.Object
    {
        public static void BeginDelayedTransition(ViewGroup sceneRoot, Transition transition)
        {
            var handler = new Handler(Looper.MainLooper);
            handler.PostDelayed(() =>
            {
                foreach (var listener in transition.Listeners.ToArray()) listener.OnTransitionStart(transition);
                handler.PostDelayed(() =>
                {
                    foreach (var listener in transition.Listeners.ToArray()) listener.OnTransitionEnd(transition);
                }, transition.Duration);
            }, transition.StartDelay);
        }
    }
}
