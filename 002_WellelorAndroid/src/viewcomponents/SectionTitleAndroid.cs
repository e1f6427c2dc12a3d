/*
 * Draws a section heading as a light gray title on the left. When ShowViewMore is set, it also
 * draws a right-aligned "view more" label followed by an arrow icon. OnMeasure builds and caches
 * both text layouts, and rebuilds each only when the content width changes or its text setter
 * raised a flag. Draw only reads these cached layouts and heights, so it relies on a measure pass
 * with nonzero width having run first. Paints, spacing and the arrow drawable are static and
 * shared.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Views;
using Wellelor.Core.Page.Component;
using Cyrodor.UI.Device;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Wellelor.Android.viewcomponents
{
    /// <summary>
    /// SectionTitleAndroid
    /// </summary>
    public class SectionTitleAndroid : View, ISectionTitleProperty
    {
        /// <summary>
        /// Built once in the static constructor and shared by all instances.
        /// </summary>
        private static readonly Drawable ARROW_ICON;
        private static readonly float SPACING_MORE_ARROW;
        private static readonly int TITLE_FONT_SIZE;
        private static readonly TextPaint TITLE_PAINT;
        private static readonly TextPaint VIEW_MORE_PAINT;
        /// <summary>
        /// Set by the ViewMore and Title setters and cleared once OnMeasure rebuilds the matching
        /// layout.
        /// </summary>
        private bool invalidateMore;
        private bool invalidateTitle;
        private StaticLayout layoutTitle;
        private StaticLayout layoutViewMore;
        private bool showViewMore;
        private string title;
        private int titleHeigth;
        private string viewMore;
        private int viewMoreHeigth;
        /// <summary>
        /// Starts at -1 so the first measure with nonzero width always counts as a width change.
        /// </summary>
        private int width = -1;

        /// <inheritdoc/>
        public SectionTitleAndroid(Context context) : base(context)
        {
        }

        /// <summary>
        /// Only stored here; nothing in this class reads it.
        /// </summary>
        public IUIElement Element
        {
            get;
            set;
        }

        /// <summary>
        /// Just redraws, because OnMeasure builds both layouts whatever this flag holds.
        /// </summary>
        public bool ShowViewMore
        {
            get => this.showViewMore;
            set
            {
                if (this.showViewMore != value)
                {
                    this.showViewMore = value;
                    this.Invalidate();
                }
            }
        }

        public string Title
        {
            get => this.title;
            set
            {
                // String comparison is by value; the title is also copied into ContentDescription
                // for accessibility services.
                if (this.title != value)
                {
                    this.title = value;
                    this.invalidateTitle = true;
                    this.ContentDescription = value;
                    this.RequestLayout();
                }
            }
        }

        public string ViewMore
        {
            get => this.viewMore;
            set
            {
                if (this.viewMore != value)
                {
                    this.viewMore = value;
                    this.invalidateMore = true;
                    this.RequestLayout();
                }
            }
        }

        /// <inheritdoc/>
        public override void Draw(Canvas canvas)
        {
            // The translations below accumulate, so each one is relative to the previous position.
            canvas.Save();

            // Integer division centers the block vertically; Height 60, titleHeigth 30 and
            // PaddingTop 10 give 20.
            var titleTop = (this.Height - this.titleHeigth + this.PaddingTop) / 2;
            canvas.Translate(this.PaddingLeft, titleTop);
            this.layoutTitle.Draw(canvas);

            if (this.ShowViewMore)
            {
                var viewMoreTop = (this.Height - this.viewMoreHeigth + this.PaddingTop) / 2;
                int arrowSize = ARROW_ICON.Bounds.Right - ARROW_ICON.Bounds.Left;
                var right = arrowSize - this.PaddingLeft;
                // Net x becomes PaddingLeft - arrowSize - SPACING_MORE_ARROW, so the right-aligned
                // label ends that far left of the content edge. With PaddingLeft 16, width 368,
                // arrow 24 and spacing 5 px, the text ends at 355.
                canvas.Translate(-this.PaddingLeft - right - SPACING_MORE_ARROW, -titleTop + viewMoreTop);
                this.layoutViewMore.Draw(canvas);

                int iconHeigth = ARROW_ICON.Bounds.Bottom - ARROW_ICON.Bounds.Top;
                var iconTop = (this.Height - iconHeigth + this.PaddingTop) / 2;
                // Adding width plus spacing puts the arrow at PaddingLeft + width - arrowSize; in
                // the same example it spans 360 to 384, flush with the content's right edge.
                canvas.Translate(this.width + SPACING_MORE_ARROW, -viewMoreTop + iconTop);
                ARROW_ICON.Draw(canvas);
            }

            canvas.Restore();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="javaReference"></param>
        /// <param name="transfer"></param>
        protected SectionTitleAndroid(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) :
            base(javaReference, transfer)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The spec size is taken without checking the mode, so the view always claims exactly
            // the size offered.
            var measuredWidth = MeasureSpec.GetSize(widthMeasureSpec);
            var measuredHeight = MeasureSpec.GetSize(heightMeasureSpec);
            this.SetMeasuredDimension(measuredWidth, measuredHeight);

            // A zero width skips rebuilding, and any earlier layouts stay in place.
            if (measuredWidth != 0)
            {
                var possiblewWidth = this.MeasuredWidth - this.PaddingLeft - this.PaddingRight;
                var changedWidth = this.width != possiblewWidth;
                this.width = possiblewWidth;

                if (changedWidth || this.invalidateTitle)
                {
                    this.invalidateTitle = false;
                    // Null text is laid out as an empty string rather than throwing.
                    var title = this.title ?? string.Empty;
                    this.layoutTitle = new StaticLayout(title, TITLE_PAINT, this.width,
                        global::Android.Text.Layout.Alignment.AlignNormal, 1, 0, false);
                    this.titleHeigth = this.layoutTitle.Height;
                }

                if (changedWidth || this.invalidateMore)
                {
                    this.invalidateMore = false;
                    var title = this.viewMore ?? string.Empty;
                    // AlignOpposite pushes the label to the right end of the full content width.
                    this.layoutViewMore = new StaticLayout(title, VIEW_MORE_PAINT, this.width,
                        global::Android.Text.Layout.Alignment.AlignOpposite, 1, 0, false);
                    this.viewMoreHeigth = this.layoutViewMore.Height;
                }
            }
        }

        static SectionTitleAndroid()
        {
            SPACING_MORE_ARROW = AndroidUtils.ConvertDpToPixels(5);

            // Tablets get 32 and other devices 24, before conversion to pixels.
            TITLE_FONT_SIZE = DeviceUtils.IsTablet ? 32 : 24;

            var titleFont = Wellelor.Core.Constant.UI.Fonts.LIGHT.WithSize(TITLE_FONT_SIZE);
            // TextSize scales the font size by display density, so 24 at density 2.0 becomes 48
            // px.
            TITLE_PAINT = new TextPaint()
            {
                Color = Wellelor.Core.Constant.UI.Colors.GrayLight7D.ToNative(),
                AntiAlias = true,
                TextSize = titleFont.FontSize * Resources.System.DisplayMetrics.Density,
                Density = Resources.System.DisplayMetrics.Density,
            };
            TITLE_PAINT.SetTypeface(titleFont.ToNative());

            var moreFont = Wellelor.Core.Constant.UI.Fonts.LIGHT.WithSize(Wellelor.Core.Constant.UI.FontDimensions.LARGE_FONT_SIZE);
            VIEW_MORE_PAINT = new TextPaint()
            {
                Color = Wellelor.Core.Constant.UI.Colors.GrayLight7D.ToNative(),
                AntiAlias = true,
                TextSize = moreFont.FontSize * Resources.System.DisplayMetrics.Density,
                Density = Resources.System.DisplayMetrics.Density,
            };
            VIEW_MORE_PAINT.SetTypeface(moreFont.ToNative());
            var res = ServiceLocator.GetService<IActivityService>().Activity.Resources;
            // The resource id is resolved through the current activity, so an activity must exist
            // when the class is first used.
            ARROW_ICON = res.GetDrawable(2131230892, null);
            // Bounds at the intrinsic size give Draw both the size to paint and the width and
            // height used for positioning.
            ARROW_ICON.SetBounds(0, 0, ARROW_ICON.IntrinsicWidth, ARROW_ICON.IntrinsicHeight);
        }
    }
}
