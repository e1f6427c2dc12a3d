/*
 * Collects shared fonts, font sizes and colors as static values that are built once when each
 * class is initialized. All three fonts use MEDIUM_FONT_SIZE (14). ICONS is made exactly like
 * NORMAL, regular at 14. RedHeartColor is given as RGB 230, 35, 65 rather than as hex.
 */
using Cyrodor.UI.Graphic;

namespace Wellelor.Core.Constant.UI
{
    public static class Fonts
    {
        public static readonly Font NORMAL = Font.MakeSystemFont(FontType.Regular, FontDimensions.MEDIUM_FONT_SIZE);
        public static readonly Font LIGHT = Font.MakeSystemFont(FontType.Light, FontDimensions.MEDIUM_FONT_SIZE);
        public static readonly Font ICONS = Font.MakeSystemFont(FontType.Regular, FontDimensions.MEDIUM_FONT_SIZE);
    }

    public static class FontDimensions
    {
        public const int MEDIUM_FONT_SIZE = 14;
        public const int LARGE_FONT_SIZE = 18;
    }

    public static class Colors
    {
        public static readonly Color White = Color.WHITE;
        public static readonly Color ImageLoadingColor = Color.FromHex("262626");
        public static readonly Color RedHeartColor = Color.FromRGB(230, 35, 65);
        public static readonly Color GrayLight7D = Color.FromHex("7d7d7d");
    }
}
