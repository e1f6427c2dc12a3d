namespace Cyrodor.UI.Graphic
{
    /// <summary>
    /// A vector path; holds the native path it is drawn with.
    /// </summary>
    public class Path
    {
        public global::Android.Graphics.Path NativePath { get; set; } = new global::Android.Graphics.Path();
    }
}
