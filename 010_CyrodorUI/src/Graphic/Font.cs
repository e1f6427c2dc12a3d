/*
 * Describes a font as a family name, a size and an Android typeface. System fonts are built from a
 * FontType, which picks both the sans-serif family variant and the typeface style. The type is
 * remembered so GetFamily and GetTypefaceStyle can rebuild those values, while custom fonts report
 * their stored family and the typeface's own style.
 */
using Android.Graphics;

namespace Cyrodor.UI.Graphic
{
    /// <summary>
    /// A font family, size (dp) and style; holds the native typeface.
    /// </summary>
    public class Font
    {
        public Font(string fontFamily, Typeface nativeFont, int fontSize)
        {
            FontFamily = fontFamily;
            NativeFont = nativeFont;
            FontSize = fontSize;
        }

        public string FontFamily { get; }
        public int FontSize { get; }
        /// <summary>
        /// Set only by MakeSystemFont and WithSize; the constructor leaves it false.
        /// </summary>
        public bool IsSystemFont { get; private set; }
        public Typeface NativeFont { get; }
        private FontType Type { get; set; }

        /// <summary>
        /// IsSystemFont and Type are copied by hand because the constructor does not take them.
        /// </summary>
        public Font WithSize(int fontSize) => new Font(FontFamily, NativeFont, fontSize) { IsSystemFont = IsSystemFont, Type = Type };

        public static Font MakeSystemFont(FontType type, int size)
        {
            var font = new Font(FamilyOf(type), Typeface.Create(FamilyOf(type), StyleOf(type)), size)
            {
                IsSystemFont = true,
                Type = type,
            };
            return font;
        }

        public static string GetFamily(Font font)
        {
            return font.IsSystemFont ? FamilyOf(font.Type) : font.FontFamily;
        }

        public static TypefaceStyle GetTypefaceStyle(Font font)
        {
            // Custom fonts use the typeface's own style, or Normal when there is no typeface.
            return font.IsSystemFont ? StyleOf(font.Type) : font.NativeFont?.Style ?? TypefaceStyle.Normal;
        }

        private static string FamilyOf(FontType type)
        {
            // Weight goes in the family name and italics come from StyleOf, so ItalicLight gives
            // "sans-serif-light" with Italic style.
            switch (type)
            {
                case FontType.Black:
                case FontType.ItalicBlack:
                    return "sans-serif-black";
                case FontType.Light:
                case FontType.ItalicLight:
                    return "sans-serif-light";
                case FontType.Thin:
                case FontType.ItalicThin:
                    return "sans-serif-thin";
                case FontType.SemiBold:
                case FontType.ItalicSemibold:
                    return "sans-serif-medium";
                default:
                    return "sans-serif";
            }
        }

        private static TypefaceStyle StyleOf(FontType type)
        {
            switch (type)
            {
                // Bold has no family of its own: it uses "sans-serif" with Bold style.
                case FontType.Bold:
                    return TypefaceStyle.Bold;
                case FontType.ItalicBold:
                    return TypefaceStyle.BoldItalic;
                case FontType.ItalicRegular:
                case FontType.ItalicBlack:
                case FontType.ItalicLight:
                case FontType.ItalicThin:
                case FontType.ItalicSemibold:
                    return TypefaceStyle.Italic;
                default:
                    return TypefaceStyle.Normal;
            }
        }
    }
}
