// Stand-in for Android.Content.IDialogInterfaceOnCancelListener.
using Android.Runtime;

namespace Android.Content
{
    public partial interface IDialogInterfaceOnCancelListener : IJavaObject
    {
        void OnCancel(IDialogInterface dialog);
    }
}
