// Stand-in for Android.Views.Animations.Transformation: the alpha of one animation frame.
namespace Android.Views.Animations
{
    public partial class Transformation : Java.Lang.Object
    {
        public float Alpha { get; set; } = 1f;
    }
}
