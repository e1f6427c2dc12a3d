/*
 * Defines the Segment events for onboarding: skipping it, choosing a filter category or tag,
 * clicking or dismissing the filter overlay, and a failed load. The events that carry a string
 * pass it through unchanged, and the overlay and load-failure events set only their event name.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogOnboardingSkipped : SegmentLog
    {
        private const string EVENT_NAME = "Onboarding Skipped";

        private const string PROPERTY_PAGE = "page";

        public LogOnboardingSkipped(string page)
        {
            Name = EVENT_NAME;

            // The page string is sent as given, with no case conversion, unlike the enum-based
            // events elsewhere.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_PAGE, page));
        }
    }

    public class LogOnboardingFilterCategorySelected : SegmentLog
    {
        private const string EVENT_NAME = "Onboarding Filter Category Selected";

        private const string PROPERTY_FILTER_ID = "filter_id";

        public LogOnboardingFilterCategorySelected(string filterId)
        {
            Name = EVENT_NAME;

            // Category and tag selections share the filter_id key, so only the event name tells
            // which kind of filter was picked.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_FILTER_ID, filterId));
        }
    }

    public class LogOnboardingFilterTagSelected : SegmentLog
    {
        private const string EVENT_NAME = "Onboarding Filter Tag Selected";

        private const string PROPERTY_FILTER_ID = "filter_id";

        public LogOnboardingFilterTagSelected(string filterId)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_FILTER_ID, filterId));
        }
    }

    public class LogOnboardingFilterOverlayClicked : SegmentLog
    {
        private const string EVENT_NAME = "Onboarding Filter Overlay Clicked";

        public LogOnboardingFilterOverlayClicked()
        {
            Name = EVENT_NAME;
        }
    }

    public class LogOnboardingFilterOverlayDismissed : SegmentLog
    {
        private const string EVENT_NAME = "Onboarding Filter Overlay Dismissed";

        public LogOnboardingFilterOverlayDismissed()
        {
            Name = EVENT_NAME;
        }
    }

    /// <summary>
    /// Carries no failure detail; the event name is the only thing recorded.
    /// </summary>
    public class LogOnboardingLoadFailed : SegmentLog
    {
        private const string EVENT_NAME = "Onboarding Load Failed";

        public LogOnboardingLoadFailed()
        {
            Name = EVENT_NAME;
        }
    }
}
