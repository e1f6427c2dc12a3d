/*
 * Drives a native ListView's divider, overscroll mode and vertical scroll bar from style values.
 * Separator visibility, colour and insets are kept in fields. Any change to one of them rebuilds
 * the whole divider through UpdateDivider, so the three can be set in any order. Bounce and
 * scroll-bar settings go straight to the view. Every access reaches the view by casting the
 * element's native object, so Element must already be set and must wrap a ListView.
 */
using System;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
    /// <summary>
    /// Separators (1 px, inset in dp), overscroll bounce and scroll bars of a ListView.
    /// </summary>
    public class ListStyleImplementor : UIElementStyleImp, IListStyleImplementor
    {
        private bool addSeparator;
        private bool bounceVertical;
        private Color separatorColor = Color.LIGHT_GRAY;
        private int leftInset;
        private int rightInset;

        public bool AddSeparator
        {
            get => addSeparator;
            set
            {
                addSeparator = value;
                UpdateDivider();
            }
        }

        public bool BounceVertical
        {
            get => bounceVertical;
            set
            {
                bounceVertical = value;
                NativeList.OverScrollMode = value ? OverScrollMode.Always : OverScrollMode.Never;
            }
        }

        public bool HideScrollBars
        {
            get => !NativeList.VerticalScrollBarEnabled;
            set => NativeList.VerticalScrollBarEnabled = !value;
        }

        public Color SeparatorColor
        {
            get => separatorColor;
            set
            {
                separatorColor = value;
                UpdateDivider();
            }
        }

        public void SetSeparatorInset(int leftInset, int rightInset)
        {
            this.leftInset = leftInset;
            this.rightInset = rightInset;
            UpdateDivider();
        }

        private ListView NativeList => (ListView)((INativeProperty)Element).NativeElement;

        /// <summary>
        /// With separators off, the divider is cleared and its height set to zero so rows touch.
        /// Otherwise the colour is wrapped in an InsetDrawable whose left and right insets are the
        /// dp values converted to pixels and rounded. Math.Round uses banker's rounding, so 2.5 px
        /// becomes 2. The divider height is fixed at one pixel.
        /// </summary>
        private void UpdateDivider()
        {
            if (!addSeparator)
            {
                NativeList.Divider = null;
                NativeList.DividerHeight = 0;
                return;
            }
            NativeList.Divider = new InsetDrawable(new ColorDrawable(separatorColor.ToNative()),
                (int)Math.Round(leftInset.ConvertDpToPixels()), 0, (int)Math.Round(rightInset.ConvertDpToPixels()), 0);
            NativeList.DividerHeight = 1;
        }
    }
}
