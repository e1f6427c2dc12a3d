// Stand-in for Android.Webkit.WebSettings.
namespace Android.Webkit
{
    public partial class WebSettings : Java.Lang.Object
    {
        public bool SaveFormData { get; set; }
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
    }
}
