using System;
using Cyrodor.UI.Network;

namespace Cyrodor.UI.Rating
{
    /// <summary>
    /// Sends the user to the app's store page to leave a review.
    /// </summary>
    public class AppRatingImplementerAndroid : IAppRatingImplementer
    {
        public AppRatingImplementerAndroid(IUrlOpener urlOpener)
        {
            this.urlOpener = urlOpener ?? throw new ArgumentNullException(nameof(urlOpener));
        }

        public bool IsEnabled => true;

        public void LaunchAppReview()
        {
            urlOpener.OpenStore(Android.App.Application.Context.PackageName);
        }

        private readonly IUrlOpener urlOpener;
    }
}
