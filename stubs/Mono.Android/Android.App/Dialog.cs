// Stand-in for Android.App.Dialog: keeps whether it is showing, cancelable and its cancel listener.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public partial class Dialog : Java.Lang.Object, IDialogInterface
    {
        IDialogInterfaceOnCancelListener cancelListener;
        EventHandler cancelHandler;

        public Dialog(Context context) : this(context, 0) { }

        public Dialog(Context context, int themeResId)
        {
            Context = context;
            ThemeResId = themeResId;
        }

        protected Dialog(Context context, bool cancelable, EventHandler cancelHandler) : this(context, 0)
        {
            Cancelable = cancelable;
            this.cancelHandler = cancelHandler;
        }

        protected Dialog(Context context, bool cancelable, IDialogInterfaceOnCancelListener cancelListener) : this(context, 0)
        {
            Cancelable = cancelable;
            this.cancelListener = cancelListener;
        }

        protected Dialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }

        public int ThemeResId { get; }

        public bool IsShowing { get; private set; }

        public Android.Views.View ContentView { get; private set; }

        public void SetContentView(Android.Views.View view)
        {
            ContentView = view;
        }

        public bool Cancelable { get; private set; } = true;

        public Android.Views.Window Window { get; } = new Android.Views.Window();

        public virtual void Show()
        {
            IsShowing = true;
        }

        public virtual void Dismiss()
        {
            IsShowing = false;
        }

        /// <summary>
        /// Listeners run at once, before Dismiss, and on every call; Android posts the cancel
        /// message to the dialog's handler, and only once.
        /// </summary>
        public virtual void Cancel()
        {
            cancelListener?.OnCancel(this);
            cancelHandler?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        /// <summary>
        /// Ignored here; Android keeps the flag and cancels the dialog on a touch outside it.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }

        public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener)
        {
            cancelListener = listener;
        }

        public virtual void OnBackPressed()
        {
            if (Cancelable)
                Cancel();
        }
    }
}
