// Stand-in for Android.Content.Context (part used by the libraries 004-012): the audio service name, styled attributes.
namespace Android.Content
{
    public abstract partial class Context
    {
        public const string AudioService = "audio";

        public Android.Content.Res.TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new Android.Content.Res.TypedArray();
    }
}
