// Stand-in for Android.Graphics.Drawables.LayerDrawable: keeps its layers.
namespace Android.Graphics.Drawables
{
    public partial class LayerDrawable : Drawable
    {
        /// <summary>
        /// The intrinsic size stays -1 here, whereas Android takes the largest layer's size.
        /// </summary>
        public LayerDrawable(Drawable[] layers) { Layers = layers; }

        public Drawable[] Layers { get; }
        public int NumberOfLayers => Layers.Length;
        public Drawable GetDrawable(int index) => Layers[index];
    }
}
