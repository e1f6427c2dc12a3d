/*
 * Wraps an Android colour and builds it from RGB, RGBA, hex text, or another colour with a new
 * alpha; the channel bytes are read back from the native value.
 */
using System;
using System.Globalization;

namespace Cyrodor.UI.Graphic
{
    /// <summary>
    /// Cross-platform colour; holds the native Android colour it stands for.
    /// </summary>
    public class Color
    {
        public static readonly Color BLACK = FromRGB(0, 0, 0);
        public static readonly Color WHITE = FromRGB(255, 255, 255);
        public static readonly Color TRANSPARENT = FromRGBA(0, 0, 0, 0);
        public static readonly Color RED = FromRGB(255, 0, 0);
        public static readonly Color LIGHT_GRAY = FromRGB(211, 211, 211);

        private Color(global::Android.Graphics.Color nativeColor)
        {
            NativeColor = nativeColor;
        }

        public global::Android.Graphics.Color NativeColor { get; }

        public byte R => NativeColor.R;
        public byte G => NativeColor.G;
        public byte B => NativeColor.B;
        public byte A => NativeColor.A;

        public static Color FromRGB(int red, int green, int blue)
        {
            return new Color(new global::Android.Graphics.Color(red, green, blue));
        }

        public static Color FromRGBA(byte red, byte green, byte blue, byte alpha)
        {
            return new Color(new global::Android.Graphics.Color(red, green, blue, alpha));
        }

        /// <summary>
        /// "rrggbb" or "aarrggbb", with or without a leading '#'.
        /// </summary>
        public static Color FromHex(string hex)
        {
            // The '#' is trimmed before the length check, so "#ff0000" counts as six digits.
            hex = hex.TrimStart('#');
            var value = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            // Six digits or fewer get full alpha: "ff0000" parses to 0x00FF0000 and becomes
            // 0xFFFF0000, opaque red, while "80ff0000" keeps its alpha of 0x80.
            if (hex.Length <= 6)
            {
                value |= 0xFF000000;
            }
            return new Color(new global::Android.Graphics.Color((int)value));
        }

        /// <summary>
        /// Same colour with the alpha set to alpha (0 to 1).
        /// </summary>
        public Color WithAlpha(float alpha)
        {
            // Alpha is clamped to 0..1 and scaled: 0.5 gives 127.5, which Math.Round rounds to the
            // even value 128, and 1.5 gives 255.
            return FromRGBA(R, G, B, (byte)Math.Round(Math.Clamp(alpha, 0f, 1f) * 255));
        }

        /// <summary>
        /// Returns the native colour packed as an ARGB int.
        /// </summary>
        public static explicit operator int(Color color)
        {
            return color.NativeColor.ToArgb();
        }
    }
}
