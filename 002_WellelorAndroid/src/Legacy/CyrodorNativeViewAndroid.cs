using Android.Views;
using Wellelor.Core.Legacy.Component;
using Wellelor.Core.Legacy.UIElement;

namespace Wellelor.Android.Legacy
{
  public class CyrodorNativeViewAndroid : IViewNativeImpl
  {
    /// <summary>
    /// Detaches the view from its parent before disposing it, then disposes every
    /// ICyrodorDisposable inside it.
    /// </summary>
    public void Dispose(object nativeView)
    {
      var  view  = (View)nativeView;
      if(view is not null)
      {
        var parentView  = view.Parent;
        (parentView as ViewGroup)?.RemoveView(view);
        RemoveAllCyrodorDisposableFromView(view);
        view.Dispose();
      }
    }

    /// <summary>
    /// Walks the tree depth first, so children are handled before their parent. A ViewGroup that is
    /// not ICyrodorDisposable is only walked and is never disposed here.
    /// </summary>
    void RemoveAllCyrodorDisposableFromView(View view)
    {
      if (view is ViewGroup groupView)
        for (var i = groupView.ChildCount - 1; i >= 0; --i)
        {
          var child = groupView.GetChildAt(i);
          RemoveAllCyrodorDisposableFromView(child);
        }

      if (view is ICyrodorDisposable)
      {
        (view.Parent as ViewGroup)?.RemoveView(view);
        view.Dispose();
      }
    }
  }
}
