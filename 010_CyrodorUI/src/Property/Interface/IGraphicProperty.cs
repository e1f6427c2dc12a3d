/*
 * Background, border, gradient and corner styling; CornersWithRadius takes Corners flags, for
 * example All = 15.
 */
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Property.Interface
{
    public interface IGraphicProperty
    {
        Color BackgroundColor { get; set; }
        Color BorderColor { get; set; }
        int BorderWidth { get; set; }
        float CornerRadius { get; set; }
        Corners CornersWithRadius { get; set; }
        GradientInfo GradientInfo { get; set; }
    }
}
