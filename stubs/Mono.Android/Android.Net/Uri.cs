// Stand-in for Android.Net.Uri: a parsed uri string.
namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object
    {
        /// <summary>
        /// Null is accepted here, whereas Android throws NullPointerException.
        /// </summary>
        public static Uri Parse(string uriString) => new StringUri(uriString);

        public abstract string Scheme { get; }

        sealed class StringUri : Uri
        {
            readonly string text;

            public StringUri(string text) { this.text = text; }

            public override string Scheme
            {
                get
                {
                    int colon = text?.IndexOf(':') ?? -1;
                    return colon > 0 ? text.Substring(0, colon) : null;
                }
            }

            public override string ToString() => text;
        }
    }
}
