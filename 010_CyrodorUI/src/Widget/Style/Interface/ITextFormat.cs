/*
 * Text layout settings: line count, line-break mode and position, alignment, and shrink-to-width
 * with a minimum scaling factor.
 */
using System;

namespace Cyrodor.UI.Widget.Style.Interface
{
    public enum LineBreak { None, End, Middle, Start, WordWrap }

    /// <summary>
    /// The flag values are powers of two starting at 2, so combinations add up; for example Left |
    /// Top equals 2 + 8 = 10.
    /// </summary>
    [Flags]
    public enum TextAlignment { Left = 2, Right = 4, Top = 8, Bottom = 16, Center = 32 }

    public interface ITextFormat
    {
        bool AdjustFontSizeToWidth { get; set; }
        LineBreak LineBreak { get; set; }
        int LineBreakPosition { get; set; }
        int Lines { get; set; }
        float MinimumScalingFactor { get; set; }
        TextAlignment TextAlignment { get; set; }
    }
}
