// Stand-in for Android.Widget.ProgressBar: progress, buffer progress and maximum; setting the progress raises the seek bar's change event.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class ProgressBar : View
    {
        private int progress;

        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool Indeterminate { get; set; }
        public ColorStateList IndeterminateTintList { get; set; }
        /// <summary>
        /// Setting Max here leaves a larger Progress untouched; Android pulls the progress down to
        /// the new maximum.
        /// </summary>
        public int Max { get; set; } = 100;
        public int SecondaryProgress { get; set; }

        public int Progress
        {
            get => progress;
            set => SetProgress(value, false);
        }

        internal void SetProgress(int value, bool fromUser)
        {
            value = Math.Clamp(value, 0, Max);
            if (value == progress)
                return;
            progress = value;
            OnProgressRefresh(value, fromUser);
        }

        private protected virtual void OnProgressRefresh(int value, bool fromUser) { }
    }
}
