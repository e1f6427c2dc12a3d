using System;
using System.Collections.Generic;
using System.Linq;

using Cyrodor.UI.Threading;
using Cyrodor.UI.Dialog;
using Cyrodor.UI.Monitor;

using Debug = System.Diagnostics.Debug;

namespace Cyrodor.UI.Dialog
{
    /// <summary>
    /// The first entry in Dialogs is the one on screen; the rest wait in order and each is shown
    /// when the one before it is dismissed.
    /// </summary>
    public class DialogPresenter : IDialogPresenter
    {
        /// <summary>
        /// Max amount of <see cref="IDialog"/> to hold in map.
        /// </summary>
        private const int MAX_CAPACITY = 5;

        /// <summary>
        /// Current list of dialogs.
        /// </summary>
        protected readonly List<IDialog> Dialogs = new List<IDialog>(MAX_CAPACITY);
        /// <summary>
        /// Thread queue on which to queue the UI calls.
        /// </summary>
        private readonly IUIThreadQueue uiThread;

        /// <summary>
        /// Whether or not a <see cref="IDialog"/> is being presented to the user.
        /// </summary>
        public bool IsPresentingDialog => Dialogs.Count > 0;

        public DialogPresenter(IUIThreadQueue uiThread)
        {
            this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
        }

        /// <summary>
        /// Shows a <see cref="IDialog"/> to the user.
        /// </summary>
        public virtual void Show(IDialog dialog)
        {
            // Null dialogs are ignored.
            if (dialog != null)
            {
                // Once five dialogs are held, further ones are dropped without an error.
                AddDialog(dialog);

                // Only the first queued dialog starts presentation; later ones are shown from
                // RemoveCurrentDialog.
                if (Dialogs.Count == 1)
                {
                    ShowFirst();
                }
            }
        }

        /// <summary>
        /// Dismisses the specified dialog.
        /// </summary>
        /// <param name="dialog">Dialog to be dismissed</param>
        /// <returns>Whether or not the desired dialog was removed successfully.</returns>
        public bool Dismiss(IDialog dialog)
        {
            if (CanDismiss() && dialog != null && dialog.IsDismissible)
            {
                // Index 0 is on screen and needs Close. A queued dialog is removed without ever
                // being shown. A dialog not in the list gives -1 and false.
                var index = Dialogs.IndexOf(dialog);

                if (index == 0)
                {
                    return DismissCurrentDialog();

                }
                else if (index >= 1)
                {
                    return Dialogs.Remove(dialog);
                }
            }
            return false;
        }

        /// <summary>
        /// Dismisses the current <see cref="IDialog"/>.
        /// </summary>
        /// <returns>Whether the add was successfully dismissed. False if not dismissible or no dialog present.</returns>
        public bool DismissCurrentDialog()
        {
            if (CanDismiss())
            {
                IDialog dialog = GetCurrentDialog();

                if (dialog != null && dialog.IsDismissible)
                {
                    // Close runs later on the UI thread. The dialog stays first until its
                    // dismissal callback removes it, so true is returned before it is gone.
                    uiThread.Call(() =>
                    {
                        dialog.Close();
                    });

                    return true;
                }
            }

            return false;
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Subclasses can override this to block every dismissal.
        /// </summary>
        protected virtual bool CanDismiss()
        {
            return true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Function that adds the dialog to the list of <see cref="IDialog"/>.
        /// </summary>
        /// <param name="dialog">Dialog to add</param>
        protected void AddDialog(IDialog dialog)
        {
            if (Dialogs.Count < MAX_CAPACITY)
            {
                Dialogs.Add(dialog);
            }
        }

        /// <summary>
        /// Function that presents the first <see cref="IDialog"/> in the list.
        /// </summary>
        protected void ShowFirst()
        {
            uiThread.Call(() =>
            {
                // RemoveCurrentDialog is the dismissal callback, so closing the head shows the
                // next one. If the list is empty by the time this runs, nothing is shown.
                Dialogs.FirstOrDefault()?.Show(RemoveCurrentDialog);
            });
        }

        private void RemoveCurrentDialog()
        {
            // Removes whatever is first, which relies on the dismissed dialog still being at the
            // head.
            var currentDialog = GetCurrentDialog();
            if (currentDialog != null)
            {
                Dialogs.Remove(currentDialog);

                if (IsPresentingDialog)
                {
                    ShowFirst();
                }
            }
        }

        /// <summary>
        /// Returns the current <see cref="IDialog"/> in the list.
        /// </summary>
        /// <returns>First <see cref="IDialog"/> in the list or null if no.</returns>
        private IDialog GetCurrentDialog()
        {
            return IsPresentingDialog ? Dialogs.ElementAt(0) : null;
        }
    }
}
