/*
 * Keeps the four paddings in dp fields. Any change writes all four sides to the native view in
 * rounded pixels, so a single-side setter also re-sends the other three stored sides.
 */
using System;
using Android.Views;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Property
{
    /// <summary>
    /// The view's padding: kept in dp, written to the view in pixels.
    /// </summary>
    public class PaddingImp : DisposablePropertyImp<View>, IPaddingPropertyImp
    {
        /// <summary>
        /// These hold dp, start at 0 and are never read back from the view. Padding set natively
        /// elsewhere is therefore reported as 0 and overwritten by the next setter.
        /// </summary>
        private int left, top, right, bottom;

        /// <summary>
        /// Write-only: sets all four sides to the same value.
        /// </summary>
        public int Padding
        {
            set => SetPadding(value, value, value, value);
        }

        public int PaddingBottom
        {
            get => bottom;
            set => SetPadding(left, top, right, value);
        }

        public int PaddingLeft
        {
            get => left;
            set => SetPadding(value, top, right, bottom);
        }

        public int PaddingRight
        {
            get => right;
            set => SetPadding(left, top, value, bottom);
        }

        public int PaddingTop
        {
            get => top;
            set => SetPadding(left, value, right, bottom);
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            NativeView.SetPadding(Px(left), Px(top), Px(right), Px(bottom));
        }

        /// <summary>
        /// Rounds to the nearest pixel rather than truncating.
        /// </summary>
        private static int Px(int dp) => (int)Math.Round(dp.ConvertDpToPixels());
    }
}
