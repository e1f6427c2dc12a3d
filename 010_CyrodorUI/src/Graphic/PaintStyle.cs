/*
 * Two paint modes, fill or stroke; Fill is the default value.
 */
namespace Cyrodor.UI.Graphic
{
    public enum PaintStyle 
    { 
        Fill,
        Stroke
    }
}
