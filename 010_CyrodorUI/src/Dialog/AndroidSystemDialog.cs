/*
 * An Android dialog that also implements IDialog. It stores an optional callback passed to Show
 * and runs that callback after every Dismiss. Close simply routes through Dismiss, so both paths
 * run the callback.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Cyrodor.UI.Dialog
{
    public class AndroidSystemDialog : Android.App.Dialog, IDialog
    {
        private Action dismissAction;

        /// <summary>
        /// Set by AndroidSystemDialogBuilder from the builder's settings. Nothing in this class
        /// reads it or OnCancel.
        /// </summary>
        public bool IsDismissible { get; set; } = true;

        public AndroidSystemDialog(Context context) : base(context)
        {
        }

        public AndroidSystemDialog(Context context, int themeResId) : base(context, themeResId)
        {
        }

        public Action OnCancel { get; set; }

        public void Close()
        {
            Dismiss();
        }

        public override void Dismiss()
        {
            // The base dismiss runs first, and then the callback stored by Show(Action), if any.
            base.Dismiss();
            dismissAction?.Invoke();
        }

        // This must be called on UI-Thread
        public void Show(Action onDismissed)
        {
            // Each call replaces the previous callback, so only the callback from the latest Show
            // runs on dismiss.
            dismissAction = onDismissed;
            Show();
        }

        protected AndroidSystemDialog(Context context, bool cancelable, EventHandler cancelHandler)
            : base(context, cancelable, cancelHandler)
        { }

        protected AndroidSystemDialog(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        { }

        protected AndroidSystemDialog(Context context, bool cancelable, IDialogInterfaceOnCancelListener cancelListener)
            : base(context, cancelable, cancelListener)
        { }
    }
}
