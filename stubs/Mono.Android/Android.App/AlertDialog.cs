// Stand-in for Android.App.AlertDialog: a dialog with a custom title view.
namespace Android.App
{
    public partial class AlertDialog : Dialog
    {
        protected AlertDialog(Android.Content.Context context, int themeResId) : base(context, themeResId) { }

        public Android.Views.View CustomTitle { get; private set; }

        public void SetCustomTitle(Android.Views.View customTitleView) => CustomTitle = customTitleView;
    }
}
