using Cyrodor.UI.Widget;

namespace Wellelor.Core.Page.View.OnboardingPageViews
{
    /// <summary>
    /// The onboarding page that shows its slides one after the other.
    /// </summary>
    public class BaseSlideshowOnboardingView : UIElementContainer
    {
    }

    /// <summary>
    /// The onboarding page where the listener picks what they like.
    /// </summary>
    public class BaseFilterOnboardingView : UIElementContainer
    {
    }
}
