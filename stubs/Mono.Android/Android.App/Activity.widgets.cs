// Stand-in for Android.App.Activity (the widget layer's part: the content view set on it).
namespace Android.App
{
    public partial class Activity
    {
        public Android.Views.View ContentView { get; private set; }

        public void SetContentView(Android.Views.View view) => ContentView = view;
    }
}
