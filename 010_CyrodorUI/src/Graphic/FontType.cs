/*
 * Twelve font weights: six upright ones, then their six italic counterparts; Regular is the
 * default.
 */
namespace Cyrodor.UI.Graphic
{
    public enum FontType
    {
        Regular,
        Bold,
        Black,
        Light,
        Thin,
        SemiBold,
        ItalicRegular,
        ItalicBold,
        ItalicBlack,
        ItalicLight,
        ItalicThin,
        ItalicSemibold
    }
}
