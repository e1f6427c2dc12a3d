/*
 * Manages one FrameLayout that serves as the activity's content view. It is created lazily on
 * first access with the application context and kept attached to whichever activity the activity
 * service reports. Layers are added as full-size children, so later layers draw over earlier ones.
 * Dispose unsubscribes, removes the root view from its parent and drops it.
 */
using Android.Views;
using Android.Widget;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// The window of the current activity: a full-screen root view set as the activity's
    /// content, holding the layers in the order they were added (the last on top). When the
    /// activity changes, the root view moves to the new one.
    /// </summary>
    public class UIMainWindowImp : IUIMainWindowImp
    {
        /// <summary>
        /// Resolved once when the object is built; Dispose sets it to null.
        /// </summary>
        private IActivityService activityService = ServiceLocator.GetService<IActivityService>();
        private FrameLayout rootView;
        private Color backgroundColor = Color.TRANSPARENT;

        public UIMainWindowImp()
        {
            // The subscription lasts until Dispose.
            activityService.OnActivitySetEvent += OnActivitySet;
        }

        /// <summary>
        /// Reading this creates and attaches the root view if it does not exist yet.
        /// </summary>
        public System.IDisposable NativeWindow => RootView;

        public Color BackgroundColor
        {
            get => backgroundColor;
            set
            {
                backgroundColor = value;
                RootView.SetBackgroundColor(value.ToNative());
            }
        }

        private FrameLayout RootView
        {
            get
            {
                if (rootView == null)
                {
                    // Built with the application context rather than an activity, so the same view
                    // can move between activities.
                    rootView = new FrameLayout(ServiceLocator.GetService<App.AndroidApplicationContext>());
                    // If no activity is current yet, the view stays detached until the next
                    // activity event.
                    AttachTo(activityService.Activity);
                }
                return rootView;
            }
        }

        public void AddLayer(IUIForegroundWindow layer)
        {
            var layerView = (View)layer.NativeElement;
            RootView.AddView(layerView, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            // The layer is notified only after its view is in the tree.
            layer.AddedToNativeView();
        }

        public void RemoveLayer(IUIForegroundWindow layer)
        {
            // Does nothing before the root view exists.
            rootView?.RemoveView((View)layer.NativeElement);
        }

        public void Dispose()
        {
            if (activityService != null)
                activityService.OnActivitySetEvent -= OnActivitySet;
            activityService = null;
            (rootView?.Parent as ViewGroup)?.RemoveView(rootView);
            rootView = null;
        }

        private void OnActivitySet(object sender, Android.App.Activity activity)
        {
            // Before the root view exists there is nothing to move; it attaches on first use
            // instead.
            if (rootView != null)
                AttachTo(activity);
        }

        private void AttachTo(Android.App.Activity activity)
        {
            if (activity == null)
                return;
            (rootView.Parent as ViewGroup)?.RemoveView(rootView);
            // Runs after the view has left its old parent, since an Android view cannot have two
            // parents.
            activity.SetContentView(rootView);
        }
    }
}
