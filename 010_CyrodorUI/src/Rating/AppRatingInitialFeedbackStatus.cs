namespace Cyrodor.UI.Rating
{
    /// <summary>
    /// The initial feedback prompt is shown.
    /// </summary>
    public enum AppRatingInitialFeedbackStatus
    {
        /// <summary>
        /// The user answered yes to the Smiley prompt.
        /// </summary>
        Satisfied,

        /// <summary>
        /// User answers yes to Smiley prompt and
        /// the review prompt had been shown at least once
        /// and the review prompt had been answered with "Not now".
        /// </summary>
        NotSatisfied,

        /// <summary>
        /// Feedback prompt is not shown and user initially wants to be asked later.
        /// </summary>
        AskLater,
    }
}
