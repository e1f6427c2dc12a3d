using System;
using System.ComponentModel;

namespace Cyrodor.UI.Rating
{
    /// <summary>
    /// Points and launch counts add up towards showing the review prompt.
    /// </summary>
    public interface IAppRatingService
    {
        /// <summary>
        /// Gets a value indicating whether user wants to close the popup and never see it again for this 
        /// application version
        /// </summary>
        bool DontAskAgain { get; }

        /// <summary>
        /// Add points to the current score in perspective to end of the session feedback/review request popup
        /// </summary>
        void AddPoints(int points);

        /// <summary>
        /// Counts a launch of the app.
        /// </summary>
        void AppLaunched();
        void Cancel();
        AppRatingCallbackInfo GetAppRatingInfo();
        /// <summary>
        /// Settings passed before the other calls.
        /// </summary>
        void Initialize(AppRatingSettings settings);

        /// <summary>
        /// Sets the don't ask again. Set the session properties from the past session
        /// in perspective of the current one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetDontAskAgain(bool dontAskAgain);

        /// <summary>
        /// Sets the first launch.  Set the session properties from the past session
        /// in perspective of the current one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetFirstLaunch(DateTime firstLaunch);

        /// <summary>
        /// Sets the number of launch.  Set the session properties from the past session
        /// in perspective of the current one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetNumberOfLaunch(int numberOfLaunches);

        /// <summary>
        /// Sets the points.  Set the session properties from the past session
        /// in perspective of the current one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetPoints(int points);

        /// <summary>
        /// Starts the review flow.
        /// </summary>
        void StartReviewWorkflow();
    }
}
