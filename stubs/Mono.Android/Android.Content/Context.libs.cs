// Stand-in for Android.Content.Context (part used by the libraries 004-012): the audio service name.
namespace Android.Content
{
    public abstract partial class Context
    {
        public const string AudioService = "audio";
    }
}
