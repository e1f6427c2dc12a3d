/*
 * Shows IDialog instances on Android, where a dialog needs a current Activity. Each dialog is
 * added to the base presenter's queue. It is shown at once only when an Activity exists and the
 * dialog is the only one queued. The presenter listens to the activity monitor, and when
 * CurrentActivity changes to a non-null Activity it shows the first queued dialog.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cyrodor.UI.Logging;
using Cyrodor.UI.Monitor;
using Cyrodor.UI.Threading;

namespace Cyrodor.UI.Dialog
{
    public class AndroidDialogPresenter : DialogPresenter
    {
        private readonly IActivityMonitor activityMonitor;

        public AndroidDialogPresenter(IUIThreadQueue uiThread, IActivityMonitor activityMonitor) : base(uiThread)
        {
            this.activityMonitor = activityMonitor ?? throw new ArgumentNullException(nameof(activityMonitor));

            activityMonitor.PropertyChanged += ActivityMonitorOnPropertyChanged;
        }

        public override void Show(IDialog dialog)
        {
            if (dialog == null)
            {
                return;
            }

            // Adding comes before the count check, so Count == 1 means the dialog just added is
            // the only entry in Dialogs. Otherwise this call does not show it.
            AddDialog(dialog);

            //If we have an Activity, we can show right away
            if (activityMonitor.CurrentActivity != null && Dialogs.Count == 1)
            {
                ShowFirst();
            }
        }

        /// <summary>
        /// Dismissal is allowed only while an Activity is available.
        /// </summary>
        protected override bool CanDismiss()
        {
            return activityMonitor.CurrentActivity != null;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // The monitor's event keeps a reference to this handler. Unsubscribing on dispose
                // stops a disposed presenter from reacting to later Activity changes.
                activityMonitor.PropertyChanged -= ActivityMonitorOnPropertyChanged;
            }
        }

        private void ActivityMonitorOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only changes to CurrentActivity that leave a non-null Activity trigger ShowFirst.
            // Changes to other properties, or losing the Activity, are ignored.
            if (propertyChangedEventArgs.PropertyName == nameof(activityMonitor.CurrentActivity) &&
                activityMonitor.CurrentActivity != null)
            {
                Logs.Info("AndroidDialogPresenter-OnCurrentActivityChanged: Displaying queued Dialog", "cyrodor_ui");
                //A new Activity exists now, so we can safely show our Dialog
                ShowFirst();
            }
        }
    }
}
