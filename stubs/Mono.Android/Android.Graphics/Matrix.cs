// Stand-in for Android.Graphics.Matrix: scale and translation.
namespace Android.Graphics
{
    public partial class Matrix : Java.Lang.Object
    {
        public float ScaleX { get; private set; } = 1f;
        public float ScaleY { get; private set; } = 1f;
        public float TranslateX { get; private set; }
        public float TranslateY { get; private set; }

        public bool IsIdentity => ScaleX == 1f && ScaleY == 1f && TranslateX == 0f && TranslateY == 0f;

        /// <summary>
        /// Android's set calls replace the whole matrix and its PostScale also scales the
        /// translation, but here each call keeps the other values.
        /// </summary>
        public void SetScale(float sx, float sy) { ScaleX = sx; ScaleY = sy; }
        public void SetTranslate(float dx, float dy) { TranslateX = dx; TranslateY = dy; }
        public bool PostTranslate(float dx, float dy) { TranslateX += dx; TranslateY += dy; return true; }
        public bool PostScale(float sx, float sy) { ScaleX *= sx; ScaleY *= sy; return true; }
    }
}
