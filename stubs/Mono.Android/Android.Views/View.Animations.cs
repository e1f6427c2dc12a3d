// Stand-in for Android.Views.View's view animations (the started animation runs to its end frame at once),
// layer type and pivot.
namespace Android.Views
{
    public partial class View
    {
        public global::Android.Views.Animations.Animation Animation { get; private set; }
        public LayerType LayerType { get; private set; }
        public float PivotX { get; set; }
        public float PivotY { get; set; }

        public void StartAnimation(global::Android.Views.Animations.Animation animation)
        {
            Animation = animation;
            animation.GetTransformation(1f, new global::Android.Views.Animations.Transformation());
        }

        public void ClearAnimation()
        {
            Animation?.Cancel();
            Animation = null;
        }

        public void SetLayerType(LayerType layerType, global::Android.Graphics.Paint paint) => LayerType = layerType;
    }
}
