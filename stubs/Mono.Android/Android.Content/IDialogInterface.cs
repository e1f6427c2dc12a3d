// Stand-in for Android.Content.IDialogInterface.
using Android.Runtime;

namespace Android.Content
{
    public partial interface IDialogInterface : IJavaObject
    {
        void Cancel();
        void Dismiss();
    }
}
