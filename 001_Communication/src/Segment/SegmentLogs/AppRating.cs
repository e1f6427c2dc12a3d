/*
 * Defines three Segment analytics events for in-app rating responses, one each for the initial
 * feedback, detailed feedback and review steps. Each constructor sets its event name and then
 * fills the inherited Properties list with the same five values. These are the status enum, the
 * elapsed time since first launch, and the launch, point and attempt counts taken from
 * AppRatingCallbackInfo. The classes differ only in event name and in the status enum they accept,
 * so a caller picks the class that matches the step the user answered.
 */
using System.Globalization;
using Cyrodor.UI.Rating;

namespace Communication.Segment.SegmentLogs
{
    public class LogInAppRatingInitialFeedback : SegmentLog
    {
        private const string EVENT_NAME = "In App Rating Initial Feedback Selected";

        private const string PROPERTY_ATTEMPTS = "attempts";
        private const string PROPERTY_ELAPSED_SINCE_FIRST_LAUNCH = "elapsed_since_first_launch";
        private const string PROPERTY_LAUNCHES = "launches";
        private const string PROPERTY_POINTS = "points";
        private const string PROPERTY_STATUS = "status";

        public LogInAppRatingInitialFeedback(AppRatingInitialFeedbackStatus status, AppRatingCallbackInfo info)
        {
            Name = EVENT_NAME;

            // The enum member name goes through SegmentUtils.ConvertCamelCaseToUpperUnderscore
            // rather than being sent raw, so the status matches the casing of the other converted
            // enum values in these logs.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_STATUS, SegmentUtils.ConvertCamelCaseToUpperUnderscore(status.ToString())));
            // Formatting with the invariant culture keeps the text of the elapsed value the same
            // whatever the device locale is.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_ELAPSED_SINCE_FIRST_LAUNCH, info.ElapsedSinceFirstLaunch.ToString("g", CultureInfo.InvariantCulture)));
            // Launches, points and attempts are sent as integer properties rather than strings,
            // copied straight from the callback info with no range check.
            Properties.Add(
                new SegmentLogIntProperty(PROPERTY_LAUNCHES, info.NumberOfLaunches));
            Properties.Add(
                new SegmentLogIntProperty(PROPERTY_POINTS, info.NumberOfPoints));
            Properties.Add(
                new SegmentLogIntProperty(PROPERTY_ATTEMPTS, info.NumberOfAttempts));
        }
    }

    public class LogInAppRatingDetailedFeedback : SegmentLog
    {
        private const string EVENT_NAME = "In App Rating Detailed Feedback Selected";

        private const string PROPERTY_ATTEMPTS = "attempts";
        private const string PROPERTY_ELAPSED_SINCE_FIRST_LAUNCH = "elapsed_since_first_launch";
        private const string PROPERTY_LAUNCHES = "launches";
        private const string PROPERTY_POINTS = "points";
        private const string PROPERTY_STATUS = "status";

        /// <summary>
        /// Builds the same property set as the initial feedback event; only the status type,
        /// AppRatingFeedbackStatus, and the event name differ.
        /// </summary>
        public LogInAppRatingDetailedFeedback(AppRatingFeedbackStatus status, AppRatingCallbackInfo info)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_STATUS, SegmentUtils.ConvertCamelCaseToUpperUnderscore(status.ToString())));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_ELAPSED_SINCE_FIRST_LAUNCH, info.ElapsedSinceFirstLaunch.ToString("g", CultureInfo.InvariantCulture)));
            Properties.Add(
                new SegmentLogIntProperty(PROPERTY_LAUNCHES, info.NumberOfLaunches));
            Properties.Add(
                new SegmentLogIntProperty(PROPERTY_POINTS, info.NumberOfPoints));
            Properties.Add(
                new SegmentLogIntProperty(PROPERTY_ATTEMPTS, info.NumberOfAttempts));
        }
    }

    public class LogInAppRatingReview : SegmentLog
    {
        private const string EVENT_NAME = "In App Rating Review Selected";

        private const string PROPERTY_ATTEMPTS = "attempts";
        private const string PROPERTY_ELAPSED_SINCE_FIRST_LAUNCH = "elapsed_since_first_launch";
        private const string PROPERTY_LAUNCHES = "launches";
        private const string PROPERTY_POINTS = "points";
        private const string PROPERTY_STATUS = "status";

        /// <summary>
        /// Takes an AppRatingReviewStatus; the other four properties are built exactly as in the
        /// two classes above, so all three events report the info fields under the same keys.
        /// </summary>
        public LogInAppRatingReview(AppRatingReviewStatus status, AppRatingCallbackInfo info)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_STATUS, SegmentUtils.ConvertCamelCaseToUpperUnderscore(status.ToString())));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_ELAPSED_SINCE_FIRST_LAUNCH, info.ElapsedSinceFirstLaunch.ToString("g", CultureInfo.InvariantCulture)));
            Properties.Add(
                new SegmentLogIntProperty(PROPERTY_LAUNCHES, info.NumberOfLaunches));
            Properties.Add(
                new SegmentLogIntProperty(PROPERTY_POINTS, info.NumberOfPoints));
            Properties.Add(
                new SegmentLogIntProperty(PROPERTY_ATTEMPTS, info.NumberOfAttempts));
        }
    }
}
