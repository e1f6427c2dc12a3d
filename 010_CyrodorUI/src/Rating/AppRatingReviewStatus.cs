/*
 * Review prompt outcomes: ask later, don't ask again, or leave a review.
 */
namespace Cyrodor.UI.Rating
{
    public enum AppRatingReviewStatus
    {
        AskLater,
        DontAskAgain,
        LeaveReview
    }
}
