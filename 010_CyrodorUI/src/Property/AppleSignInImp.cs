using Android.Views;
using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// Sign in with Apple has no native button on Android; the corner radius is only kept.
    /// </summary>
    public class AppleSignInImp : DisposablePropertyImp<View>, IAppleSignInPropertyImp
    {
        public float ButtonCornerRadius { get; set; }
    }
}
