using System;

namespace Cyrodor.UI.Rating
{
    /// <summary>
    /// When the rating prompt may show (all thresholds reached) and who hears the answers.
    /// </summary>
    public class AppRatingSettings
    {
        public int MinimumPoints { get; set; }

        public int MinimumLaunches { get; set; }

        public int MinimumDaysSinceFirstLaunch { get; set; }

        /// <summary>Runs when the user agrees to send feedback.</summary>
        public Action LeaveFeedbackAction { get; set; }

        public Action<AppRatingInitialFeedbackStatus, AppRatingCallbackInfo> OnInitialFeedback { get; set; }

        public Action<AppRatingFeedbackStatus, AppRatingCallbackInfo> OnFeedback { get; set; }

        public Action<AppRatingReviewStatus, AppRatingCallbackInfo> OnReview { get; set; }
    }
}
