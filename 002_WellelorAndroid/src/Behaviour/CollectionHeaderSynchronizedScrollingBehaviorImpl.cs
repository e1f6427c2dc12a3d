/*
 * Reports how far a collection's native RecyclerView has scrolled, as a fraction of its visible
 * size, to a shared header scrolling behavior. Attach stores the behavior and the element,
 * requires the native element to be a RecyclerView and installs OnScrolled as the element's scroll
 * callback. Destroy clears both references, so OnScrolled must only run between Attach and
 * Destroy, because it dereferences both fields without checks.
 */
using System;
using Android.Content.Res;
using Android.OS;
using Wellelor.Core.Page.Behaviour;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;
using AndroidX.RecyclerView.Widget;

namespace Wellelor.Android.Behaviour
{
  public class CollectionHeaderSynchronizedScrollingBehaviorImpl : ICollectionHeaderSynchronizedScrollingBehaviorImpl
  {
    ICollectionElement                          collectionElementInstance;
    CollectionHeaderSynchronizedScrollingBehavior behaviorInstance;

    #region public

    public void Destroy()
    {
      behaviorInstance          = null;
      collectionElementInstance = null;
    }

    public void Attach(CollectionHeaderSynchronizedScrollingBehavior behavior, ICollectionElement collectionElement)
    {
      if(behavior == null)
        throw new ArgumentNullException(nameof(behavior));
      
      if (collectionElement is null )
        throw new ArgumentNullException(nameof(collectionElement));

      behaviorInstance          = behavior;
      collectionElementInstance = collectionElement;
      
      // The type check comes after both fields are assigned, so a failed check still leaves them
      // set. Passing it lets OnScrolled cast the native element without checking.
      if(((INativeProperty)collectionElementInstance).NativeElement is not RecyclerView recyclerView)
        throw new InvalidOperationException("This behavior only supports a RecyclerView or derived native implementation class for SourceElement.");
      
      #pragma warning disable CA1416
      ((ICollectionProperty)collectionElementInstance).OnScrolled = OnScrolled;
      #pragma warning restore CA1416
    }

    public void OnScrolled()
    {
      var recyclerView   = ((INativeProperty)collectionElementInstance).NativeElement as RecyclerView;
      // Only linear layout managers and those derived from them report a ratio; with any other
      // manager the scroll is silently ignored.
      if(recyclerView.GetLayoutManager() is LinearLayoutManager layoutManager)
      {
        var scrollOffset = layoutManager.Orientation == LinearLayoutManager.Horizontal
                             ? recyclerView.ComputeHorizontalScrollOffset()
                             : recyclerView.ComputeVerticalScrollOffset();
        var measuredWidth = layoutManager.Orientation == LinearLayoutManager.Horizontal
                              ? recyclerView.Width
                              : recyclerView.Height;

        // Both operands are ints, so the cast keeps the fraction: an offset of 540 in a list 1080
        // high gives 0.5. A list that is not laid out yet has size 0, which yields Infinity or NaN
        // instead of throwing.
        var        scrolledRatio = ((double)scrollOffset / measuredWidth);
        behaviorInstance.OnScrolled(scrolledRatio);
      }
    }

    public int CoerceScrollPosition(double position)
    {
      // The converted value is truncated toward zero by the int cast.
      return (int)AndroidUtils.ConvertDpToPixels((float)position);
    }

    #endregion
  }
}
