// Stand-in for Android.Net.Uri (part used by the libraries 004-012): a parsed URI string.
namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString) => new StringUri(uriString);

        public string Scheme => System.Uri.TryCreate(ToString(), System.UriKind.Absolute, out var uri) ? uri.Scheme : null;

        sealed class StringUri : Uri
        {
            readonly string text;

            public StringUri(string text) { this.text = text; }

            public override string ToString() => text;
        }
    }
}
