using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Rating
{
    /// <summary>
    /// Platform side that opens the store review.
    /// </summary>
    public interface IAppRatingImplementer
    {
        /// <summary>
        /// Gets a value indicating whether this <see cref="IAppRatingImplementer"/> is enabled.
        /// This can be the case when the user unchecked the rate application checkbox during ios setup.
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// Opens rating popup or redirects to the store page to let user review the application
        /// </summary>
        void LaunchAppReview();
    }
}
