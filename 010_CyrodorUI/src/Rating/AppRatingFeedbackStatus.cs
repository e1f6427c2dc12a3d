namespace Cyrodor.UI.Rating
{
    /// <summary>
    /// State of the feedback step of the rating prompt.
    /// </summary>
    public enum AppRatingFeedbackStatus
    {
        /// <summary>
        /// User did not start a feedback yet and wants to be asked later.
        /// </summary>
        AskLater,

        /// <summary>
        /// User said "Never ask me again" in the review prompt but answered yes to the
        /// initial feedback prompt and we did not send him to the store and he did not leave feedback.
        /// We might still want to ask for a review.
        /// </summary>
        DontAskAgain,

        /// <summary>
        /// The user clicked on send feedback.
        /// </summary>
        LeaveFeedback
    }
}
