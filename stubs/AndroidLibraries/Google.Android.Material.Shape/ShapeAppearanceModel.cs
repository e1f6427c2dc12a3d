// Stand-in for Google.Android.Material.Shape.ShapeAppearanceModel: corner sizes (pixels).
namespace Google.Android.Material.Shape
{
    public partial class ShapeAppearanceModel : Java.Lang.Object
    {
        public float TopLeftCornerSize { get; private set; }
        public float TopRightCornerSize { get; private set; }
        public float BottomRightCornerSize { get; private set; }
        public float BottomLeftCornerSize { get; private set; }

        public ShapeAppearanceModel WithCornerSize(float cornerSize)
        {
            // Corner sizes are plain floats here, not corner-size objects, and corner treatments
            // are not kept.
            return new ShapeAppearanceModel { TopLeftCornerSize = cornerSize, TopRightCornerSize = cornerSize, BottomRightCornerSize = cornerSize, BottomLeftCornerSize = cornerSize };
        }

        public Builder ToBuilder() => new Builder(this);

        public partial class Builder : Java.Lang.Object
        {
            private readonly ShapeAppearanceModel model;

            public Builder(ShapeAppearanceModel source)
            {
                model = source.WithCornerSize(0f);
                model.TopLeftCornerSize = source.TopLeftCornerSize;
                model.TopRightCornerSize = source.TopRightCornerSize;
                model.BottomRightCornerSize = source.BottomRightCornerSize;
                model.BottomLeftCornerSize = source.BottomLeftCornerSize;
            }

            public Builder SetTopLeftCornerSize(float size) { model.TopLeftCornerSize = size; return this; }
            public Builder SetTopRightCornerSize(float size) { model.TopRightCornerSize = size; return this; }
            public Builder SetBottomRightCornerSize(float size) { model.BottomRightCornerSize = size; return this; }
            public Builder SetBottomLeftCornerSize(float size) { model.BottomLeftCornerSize = size; return this; }
            /// <summary>
            /// Build hands out the builder's own model, so later setter calls change it too.
            /// </summary>
            public ShapeAppearanceModel Build() => model;
        }
    }
}
