/*
 * Wraps a CyrodorSeekBar: value, maximum and buffered (secondary) progress pass straight through.
 * Native progress and tracking events are forwarded to actions set by the caller. The native
 * handlers are attached once in OnElementSet and removed on dispose. The actions can be replaced
 * or cleared at any time, since each handler checks for null when it fires. A flag records the
 * span between the start and stop tracking events, and IsTrackingTouch exposes it.
 */
using System;
using Android.Widget;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// Value, maximum and buffer of a CyrodorSeekBar; the actions get the element, the progress
    /// and whether the user moved it.
    /// </summary>
    public class SeekBarPropertyImp : DisposablePropertyImp<CyrodorSeekBar>, ISeekBarPropertyImp
    {
        private Action<object, int, bool> onProgressChanged;
        private Action<object, int> onStartTracking;
        private Action<object, int> onStopTracking;
        /// <summary>
        /// True from the native start-tracking event until the stop-tracking event.
        /// </summary>
        private bool isTrackingTouch;

        public int BufferPosition
        {
            get => NativeView.SecondaryProgress;
            set => NativeView.SecondaryProgress = value;
        }

        public bool EnableTouch
        {
            get => NativeView.Enabled;
            set => NativeView.Enabled = value;
        }

        public int Max
        {
            get => NativeView.Max;
            set => NativeView.Max = value;
        }

        public bool ShowScrubber
        {
            get => NativeView.ShowScrubber;
            set => NativeView.ShowScrubber = value;
        }

        public int Value
        {
            get => NativeView.Progress;
            // Setting Progress to a different value also raises ProgressChanged with FromUser
            // false, so the progress action fires for programmatic changes too.
            set => NativeView.Progress = value;
        }

        public bool IsTrackingTouch() => isTrackingTouch;

        public void SetProgressChangedAction(Action<object, int, bool> onProgressChangedAction)
        {
            // Only stored; the native event is already wired, so a null action simply drops
            // events.
            onProgressChanged = onProgressChangedAction;
        }

        public void SetStartTrackingTouchAction(Action<object, int> onStartTrackingAction)
        {
            onStartTracking = onStartTrackingAction;
        }

        public void SetStopTrackingTouchAction(Action<object, int> onStopTrackingAction)
        {
            onStopTracking = onStopTrackingAction;
        }

        protected override void OnElementSet()
        {
            base.OnElementSet();
            NativeView.ProgressChanged += OnProgressChanged;
            NativeView.StartTrackingTouch += OnStartTrackingTouch;
            NativeView.StopTrackingTouch += OnStopTrackingTouch;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && NativeView != null)
            {
                NativeView.ProgressChanged -= OnProgressChanged;
                NativeView.StartTrackingTouch -= OnStartTrackingTouch;
                NativeView.StopTrackingTouch -= OnStopTrackingTouch;
            }
            base.Dispose(disposing);
        }

        private void OnProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            // The element, not the native view, is passed as the sender.
            onProgressChanged?.Invoke(Element, e.Progress, e.FromUser);
        }

        private void OnStartTrackingTouch(object sender, SeekBar.StartTrackingTouchEventArgs e)
        {
            isTrackingTouch = true;
            // The progress is read when the drag starts, before the drag changes it.
            onStartTracking?.Invoke(Element, NativeView.Progress);
        }

        private void OnStopTrackingTouch(object sender, SeekBar.StopTrackingTouchEventArgs e)
        {
            isTrackingTouch = false;
            // Reports the progress at release.
            onStopTracking?.Invoke(Element, NativeView.Progress);
        }
    }
}
