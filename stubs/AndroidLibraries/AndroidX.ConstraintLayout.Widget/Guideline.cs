// Stand-in for AndroidX.ConstraintLayout.Widget.Guideline: its begin, end or percent position, kept in its layout params.
using Android.Content;
using Android.Views;

namespace AndroidX.ConstraintLayout.Widget
{
    public partial class Guideline : View
    {
        public Guideline(Context context) : base(context) { }

        /// <summary>
        /// The library sets only the named field on the current params and casts them; this stub
        /// clears the other two positions and creates wrap-content params when none fit.
        /// </summary>
        public void SetGuidelineBegin(int margin) => Update(lp => { lp.GuideBegin = margin; lp.GuideEnd = ConstraintLayout.LayoutParams.Unset; lp.GuidePercent = ConstraintLayout.LayoutParams.Unset; });
        public void SetGuidelineEnd(int margin) => Update(lp => { lp.GuideEnd = margin; lp.GuideBegin = ConstraintLayout.LayoutParams.Unset; lp.GuidePercent = ConstraintLayout.LayoutParams.Unset; });
        public void SetGuidelinePercent(float ratio) => Update(lp => { lp.GuidePercent = ratio; lp.GuideBegin = ConstraintLayout.LayoutParams.Unset; lp.GuideEnd = ConstraintLayout.LayoutParams.Unset; });

        private void Update(System.Action<ConstraintLayout.LayoutParams> change)
        {
            var lp = LayoutParameters as ConstraintLayout.LayoutParams
                     ?? new ConstraintLayout.LayoutParams(ConstraintLayout.LayoutParams.WrapContent, ConstraintLayout.LayoutParams.WrapContent);
            change(lp);
            LayoutParameters = lp;
        }
    }
}
