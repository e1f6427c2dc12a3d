/*
 * TextView that exposes its text, its id and a click callback through ICyrodorText, keeping the id
 * in ContentDescription. SetClickAction subscribes one OnClick handler, which runs whatever action
 * is stored at the time of the click. Dispose unsubscribes it and drops the action.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Wellelor.Core.Legacy.Component;
using Cyrodor.UI.Property.Interface;

namespace Wellelor.Android.Legacy
{
  public class CyrodorTextView : TextView, ICyrodorText
  {
    Action action;
    public CyrodorTextView(Context context) : base(context) { }

    public CyrodorTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

    public CyrodorTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

    public override bool Clickable
    {
      get => base.Clickable;
      set
      {
        // Setting Clickable also sets Enabled, so a view that is not clickable is disabled as
        // well.
        Enabled   = value;
        base.Clickable = value;
      }
    }

    public string ElementId
    {
      get => ContentDescription;
      set => ContentDescription = value;
    }

    public string TextValue
    {
      get => Text;
      set => Text = value;
    }

    /// <summary>
    /// This is only stored; it does not change the view's own Visibility.
    /// </summary>
    public Visibility VisibilityState { get; set; }

    public void SetClickAction(Action clickAction)
    {
      InitClick();
      action                                        =  clickAction;
    }

    protected CyrodorTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        Click  -= OnClick;
        action =  default;
      }

      base.Dispose(disposing);
    }

    void InitClick()
    {
      // Removing before adding keeps exactly one subscription, however often SetClickAction is
      // called, so a single tap runs the action once.
      Click -= OnClick;
      Click += OnClick;
    }

    void OnClick(object sender, EventArgs eventArgs)
    {
      action?.Invoke();
    }
  }
}
