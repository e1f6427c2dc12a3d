// Stand-in for Android.Graphics.ColorMatrix: the 4x5 colour matrix with saturation, scale and concatenation.
namespace Android.Graphics
{
    public partial class ColorMatrix : Java.Lang.Object
    {
        public ColorMatrix() { Reset(); }

        public float[] Array { get; } = new float[20];

        public void Reset()
        {
            System.Array.Clear(Array);
            Array[0] = Array[6] = Array[12] = Array[18] = 1f;
        }

        public void SetScale(float rScale, float gScale, float bScale, float aScale)
        {
            System.Array.Clear(Array);
            Array[0] = rScale; Array[6] = gScale; Array[12] = bScale; Array[18] = aScale;
        }

        public void SetSaturation(float sat)
        {
            Reset();
            float invSat = 1 - sat, r = 0.213f * invSat, g = 0.715f * invSat, b = 0.072f * invSat;
            Array[0] = r + sat; Array[1] = g; Array[2] = b;
            Array[5] = r; Array[6] = g + sat; Array[7] = b;
            Array[10] = r; Array[11] = g; Array[12] = b + sat;
        }

        /// <summary>This matrix becomes postmatrix * this.</summary>
        public void PostConcat(ColorMatrix postmatrix)
        {
            var a = postmatrix.Array; var b = (float[])Array.Clone();
            for (int row = 0; row < 4; row++)
                for (int col = 0; col < 5; col++)
                    Array[row * 5 + col] = a[row * 5] * b[col] + a[row * 5 + 1] * b[5 + col] + a[row * 5 + 2] * b[10 + col]
                        + a[row * 5 + 3] * b[15 + col] + (col == 4 ? a[row * 5 + 4] : 0);
        }
    }
}
