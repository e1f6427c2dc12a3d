/*
 * Adds a saturation colour matrix to an image's transform list and returns the same image for
 * chaining.
 */
using Android.Graphics.Drawables;
using FFImageLoading.Transformations;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Extension
{
    public static class ImageExtension
    {
        public static Image Saturation(this Image image, float saturation, float alpha = 1.0f)
        {
            float rPerc = 0.3086f;
            float gPerc = 0.6094f;
            float bPerc = 0.082f;

            // Each weight is scaled by the missing saturation, and the saturation is added on the
            // diagonal. Saturation 1 leaves the colour block as the identity and saturation 0
            // leaves only the fixed weights. At 0.5 the first entry is 0.1543 + 0.5 = 0.6543.
            float revSat = (1.0f - saturation) * rPerc;
            float revSat1 = (1.0f - saturation) * gPerc;
            float revSat2 = (1.0f - saturation) * bPerc;

            float[][] finaleCm = new float[][]
            {
                new float[] { revSat + saturation, revSat, revSat, 0.0f, 0.0f },
                new float[] { revSat1, revSat1 + saturation, revSat1, 0.0f, 0.0f },
                new float[] { revSat2, revSat2, revSat2 + saturation, 0.0f, 0.0f },
                new float[] { 0.0f, 0.0f, 0.0f, alpha, 0.0f },
                new float[] { 0.0f, 0.0f, 0.0f, 0.0f, 1.0f },
            };

            image.AddTransform(new ColorSpaceTransformation(finaleCm));
            return image;
        }
    }
}
