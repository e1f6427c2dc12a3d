/*
 * Time picker backed by a 24-hour TimePickerDialog on the activity supplied by the activity
 * service. The dialog is created on first use, so showing, hiding, setting the time and setting
 * the title all build it if needed. The picked time comes back through TimerSetDelegate as a
 * TimeSpan. Enabled is stored but never reaches the dialog.
 */
using Android.App;
using Android.Content.Res;
using Android.Util;
using Wellelor.Core.Legacy.Component;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using System;
using Android.Content;
using AndroidX.AppCompat.View;

namespace Wellelor.Android.Legacy
{
  public class CyrodorTimerPicker : ICyrodorTimerPicker
  {
    readonly IActivityService activityService;
    TimePickerDialog         timePicker;

    public CyrodorTimerPicker(IActivityService activityService)
    {
      this.activityService = activityService ?? throw new ArgumentNullException(nameof(activityService));
    }

    public bool Enabled { get; set; }

    public Action<TimeSpan> TimerSetDelegate { get; set; }
    public Visibility       VisibilityState
    {
      get
      {
        // Reading the state also creates the dialog. A dialog that is not showing reports Gone,
        // never Invisible.
        if(!TimePicker.IsShowing)
          return Visibility.Gone;

        return Visibility.Visible;
      }
      set
      {
        // Every value other than Visible dismisses the dialog.
        if(value == Visibility.Visible)
          TimePicker.Show();
        else
          TimePicker.Dismiss();
      }
    }


    /// <summary>
    /// The container is ignored; adding only shows the dialog.
    /// </summary>
    public void AddToParent(Object container)
    {
      TimePicker.Show();
    }

    public void Dispose()
    { }

    public void SetTime(TimeSpan timeSpan)
    {
      TimePicker.UpdateTime(timeSpan.Hours, timeSpan.Minutes);
    }

    public void SetTitle(string title)
    {
      var   textView = new CyrodorTextView(activityService.Activity)
      {
        Text = title
      };
      
      // 10 dp in pixels from the system display metrics, for example 30 px at 3x density, used on
      // all four sides.
      int horizontalMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 10, Resources.System.DisplayMetrics);
      textView.SetPadding(horizontalMargin, horizontalMargin, horizontalMargin, horizontalMargin);
      textView.SetTextSize(ComplexUnitType.Sp, 24);
      
      TimePicker.SetCustomTitle(textView);
    }

    TimePickerDialog TimePicker
    {
      get { return timePicker ??= CreateTimePicker(); }
    }

    TimePickerDialog CreateTimePicker()
    {
      // The dialog opens at 00:01 in 24-hour mode.
      return new TimePickerDialog(new ContextThemeWrapper(activityService.Activity, 16973934), (sender, args) =>
      {
        // The picked time is folded into minutes: 14:30 gives 870, which becomes a TimeSpan of
        // 14:30. TimerSetDelegate must be set before the user confirms.
        TimerSetDelegate.Invoke(TimeSpan.FromMinutes(args.HourOfDay * 60 + args.Minute));
      }, 0, 1, true);
    }
  }
}
