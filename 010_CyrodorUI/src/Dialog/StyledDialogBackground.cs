/*
 * Background settings that StyledDialogBuilder applies: a gradient takes precedence over the
 * colour, and an image is layered on top of either.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Dialog
{
    public class StyledDialogBackground
    {
        public Color Color { get; set; }

        public GradientInfo Gradient { get; set; }

        public Image Image { get; set; }

        /// <summary>
        /// Defaults to fully opaque and is copied onto the background image element.
        /// </summary>
        public float ImageOpacity { get; set; } = 1;

        public DialogBackgroundImageType ImageType { get; set; }
    }
}
