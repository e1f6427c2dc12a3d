/*
 * Base for legacy view holders that turn a layout resource into a UI element. CreateView inflates
 * LayoutId, lets the subclass bind its child views in FindViews, and wraps the result in a
 * full-size container. The activity is taken from the service at construction. Destroy runs the
 * subclass hook first, then drops the view and the activity.
 */
using Android.App;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;
using System;
using Wellelor.Core.Legacy.UIElement;
using IViewHolder = Wellelor.Core.Legacy.UIElement.IViewHolder;

namespace Wellelor.Android.Legacy;

public abstract class AndroidViewHolder : Java.Lang.Object, IViewHolder
{
    protected AndroidViewHolder(IActivityService activityService)
    {
        if (activityService == null)
        {
            throw new ArgumentNullException(nameof(activityService));
        }

        Activity = activityService.Activity;
    }

    protected Activity Activity { get; private set; }

    public int LayoutId { set; get; }

    protected global::Android.Views.View View { get; private set; }

    public IUIElement CreateView()
    {
        var container = new UIElementAbsoluteContainer
        {
            WidthMode = SizeMode.MatchParent,
            HeightMode = SizeMode.MatchParent
        };
        if (LayoutId != 0)
        {
            // Inflated with no root, so the view starts detached and can be added to the
            // container; the layout's root must be a ViewGroup or the cast throws.
            View = (global::Android.Views.ViewGroup) Activity
                .LayoutInflater
                .Inflate(LayoutId, null, false);
            FindViews();
            if (View.Parent == null)
            {
                container.AddChild(new UICustomElement(View)
                {
                    WidthMode = SizeMode.MatchParent,
                    HeightMode = SizeMode.MatchParent
                });
            }
        }

        return container;
    }

    public void Destroy()
    {
        OnDestroy();
        View = null;
        Activity = null;
    }

    protected abstract void FindViews();

    protected virtual void OnDestroy()
    {
    }
}
