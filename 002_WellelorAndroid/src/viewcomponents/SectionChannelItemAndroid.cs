/*
 * Extends a section item so that a liked entry shows a colored icon-font glyph after its name. A
 * semi-transparent menu icon can also be drawn at the right. Drawables, spans and sizes are built
 * once in the static constructor from the current activity's resources and shared by every
 * instance. The two property setters mark the text invalid and request layout. OnMeasure reserves
 * right padding and places the menu icon. GenerateTextLayout spans the liked text and keeps it to
 * at most two lines by inserting Ellipsis and trimming characters.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Wellelor.Core.Page.Component;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;
using SpanTypes = Android.Text.SpanTypes;

namespace Wellelor.Android.viewcomponents
{
    /// <summary>
    /// SectionChannelItemAndroid
    /// </summary>
    public class SectionChannelItemAndroid : SectionItemAndroid, ISectionChannelItemProperty
    {
        /// <summary>
        /// These statics are shared by all instances, so changing one, such as the icon's alpha,
        /// affects every item.
        /// </summary>
        private static readonly Drawable MENU_ICON;
        private static readonly Resources res;
        private static readonly int TEXT_PADDING_RIGHT;
        private static readonly int MENU_ICON_PADDING_TOP;
        private static readonly CustomFontSpan SPAN_FONT;
        private static readonly AbsoluteSizeSpan ICON_SIZE_SPAN;
        private static readonly StyleSpan ICON_STYLE;
        private static readonly ForegroundColorSpan HEART_COLOR;
        private bool isLiked;
        /// <summary>
        /// Recomputed in each OnMeasure and read by Draw.
        /// </summary>
        private Point menuIconPosition;

        private bool showMenuOptions;

        /// <inheritdoc/>
        public SectionChannelItemAndroid(Context context) : base(context)
        {
        }

        /// <summary>
        /// Only a real change triggers relayout; setting the same value again does nothing.
        /// </summary>
        public bool IsLiked
        {
            get => this.isLiked;
            set
            {
                if (this.isLiked != value)
                {
                    this.isLiked = value;
                    this.InvalidText = true;
                    this.RequestLayout();
                }
            }
        }

        public bool ShowMenuOptions
        {
            get => this.showMenuOptions;
            set
            {
                if (this.showMenuOptions != value)
                {
                    this.showMenuOptions = value;
                    this.InvalidText = true;
                    this.RequestLayout();
                }
            }
        }

        /// <inheritdoc/>
        public override void Draw(Canvas canvas)
        {
            // The icon is drawn after the base content so it appears on top.
            base.Draw(canvas);

            if (this.showMenuOptions)
            {
                // Save and Restore keep the translation from leaking into later drawing on the
                // same canvas.
                canvas.Save();
                canvas.Translate(this.menuIconPosition.X, this.menuIconPosition.Y);
                MENU_ICON.Draw(canvas);
                canvas.Restore();
            }
        }

        /// <summary>
        /// Unliked items use the base layout unchanged. Liked ones append "H", styled by four
        /// spans: the heart color, the icon font, the icon style and the absolute size. Those spans
        /// cover only that one trailing character.
        /// </summary>
        protected override StaticLayout GenerateTextLayout(int maxTextWidth)
        {
            if (!this.isLiked)
            {
                return base.GenerateTextLayout(maxTextWidth);
            }

            SpannableStringBuilder spanBuilder = new SpannableStringBuilder();
            spanBuilder.Append(this.Name);
            int extraHeart = 0;

            if (this.isLiked)
            {
                spanBuilder.Append("H");
                extraHeart++;
                spanBuilder.SetSpan(HEART_COLOR, spanBuilder.Length() - 1, spanBuilder.Length(),
                    SpanTypes.InclusiveInclusive);
            }

            if (extraHeart > 0)
            {
                var end = spanBuilder.Length();
                var start = end - extraHeart;
                spanBuilder.SetSpan(SPAN_FONT, start, end, SpanTypes.InclusiveInclusive);
                spanBuilder.SetSpan(ICON_STYLE, start, end, SpanTypes.InclusiveInclusive);
                spanBuilder.SetSpan(ICON_SIZE_SPAN, start, end, SpanTypes.InclusiveInclusive);
            }

            var staticLayout = BuildStaticLayout(spanBuilder, maxTextWidth);

            // When the text wraps past two lines, the character just before the glyph is replaced
            // by Ellipsis; with extraHeart 1 and a 31-character string, index 29 is replaced.
            if (staticLayout.LineCount > 2)
            {
                var offsetAccountingForHeartAtEnd = extraHeart + 1;
                var offsetFromEndOfEllipsisToEndOfString = spanBuilder.Length() - offsetAccountingForHeartAtEnd;
                spanBuilder.Replace(offsetFromEndOfEllipsisToEndOfString,
                    offsetFromEndOfEllipsisToEndOfString + 1, Ellipsis);

                // Passes extraHeart + 2 (here 3) so trimming removes characters counted from the
                // end past the glyph.
                staticLayout = TrimToFit(spanBuilder, maxTextWidth, offsetAccountingForHeartAtEnd + 1);
            }

            return staticLayout;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="javaReference"></param>
        /// <param name="transfer"></param>
        protected SectionChannelItemAndroid(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Set before base.OnMeasure so the base measurement already accounts for the padding.
            this.TextPaddingRight = TEXT_PADDING_RIGHT;
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            // Example: MeasuredWidth 400, PaddingLeft 16 and an icon 48 px wide give X = 336; Y
            // sits 2 dp in pixels below TextOffset.
            this.menuIconPosition = new Point(this.MeasuredWidth - this.PaddingLeft - MENU_ICON.IntrinsicWidth,
                this.TextOffset + MENU_ICON_PADDING_TOP);
        }

        /// <summary>
        /// Static constructor
        /// </summary>
        static SectionChannelItemAndroid()
        {
            // Runs on first use of the class and needs IActivityService to expose a current
            // activity with resources.
            res = ServiceLocator.GetService<IActivityService>().Activity.Resources;

            TEXT_PADDING_RIGHT = (int)AndroidUtils.ConvertDpToPixels(8);
            MENU_ICON_PADDING_TOP = (int)AndroidUtils.ConvertDpToPixels(2);

            MENU_ICON = res.GetDrawable(2131231377, null);
            // 128 on the 0–255 alpha scale draws the icon at about half opacity.
            MENU_ICON.SetAlpha(128);
            // Drawable.Draw paints into its bounds, so bounds start at the origin and Draw's
            // translate positions the icon.
            MENU_ICON.SetBounds(0, 0, MENU_ICON.IntrinsicWidth, MENU_ICON.IntrinsicHeight);

            var font = Wellelor.Core.Constant.UI.Fonts.ICONS.WithSize(Wellelor.Core.Constant.UI.FontDimensions.MEDIUM_FONT_SIZE);
            SPAN_FONT = new CustomFontSpan(font.FontFamily, font.ToNative());
            HEART_COLOR = new ForegroundColorSpan(Wellelor.Core.Constant.UI.Colors.RedHeartColor.ToNative());

            ICON_STYLE = new StyleSpan(Cyrodor.UI.Graphic.Font.GetTypefaceStyle(font));
            // With dip set to false the size is in pixels, hence the dp conversion and rounding.
            ICON_SIZE_SPAN = new AbsoluteSizeSpan((int)System.Math.Round(AndroidUtils.ConvertDpToPixels(font.FontSize)), false);
        }

        /// <summary>
        /// Rebuilds the layout and, while it exceeds two lines, deletes one character at a fixed
        /// distance from the end. With offset 3 and length 31, index 28 is removed, then index 27
        /// at length 30, and so on.
        /// </summary>
        private static StaticLayout TrimToFit(SpannableStringBuilder spanBuilder, int maxWidth,
            int offsetFromEndOfEllipsis)
        {
            var staticLayout = BuildStaticLayout(spanBuilder, maxWidth);

            while (staticLayout.LineCount > 2)
            {
                // Each discarded layout is disposed to release its Java peer before the next
                // attempt.
                staticLayout.Dispose();
                var offsetFromEndOfEllipsisToEndOfString = spanBuilder.Length() - offsetFromEndOfEllipsis;
                // Remove last letter of 3 dots with heart, 2 dots, heart, 1 dot - resize
                spanBuilder.Delete(offsetFromEndOfEllipsisToEndOfString,
                    offsetFromEndOfEllipsisToEndOfString + 1);
                staticLayout = BuildStaticLayout(spanBuilder, maxWidth);
            }

            return staticLayout;
        }

        /// <summary>
        /// API 23 and later use StaticLayout.Builder. Older versions use the constructor with
        /// spacing multiplier 1, extra spacing 0 and no font padding, so both paths lay out text
        /// alike with the base TEXT_PAINT.
        /// </summary>
        private static StaticLayout BuildStaticLayout(SpannableStringBuilder spanBuilder, int maxWidth)
        {
            if ((int)global::Android.OS.Build.VERSION.SdkInt >= 23)
            {
                var builder = StaticLayout.Builder.Obtain(spanBuilder, 0, spanBuilder.Length(), TEXT_PAINT, maxWidth);
                builder.SetAlignment(global::Android.Text.Layout.Alignment.AlignNormal);
                builder.SetIncludePad(false);
                return builder.Build();
            }

            return new StaticLayout(spanBuilder, TEXT_PAINT, maxWidth, global::Android.Text.Layout.Alignment.AlignNormal, 1, 0, false);
        }
    }
}
