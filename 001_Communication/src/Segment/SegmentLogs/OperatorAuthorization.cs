/*
 * Defines the Segment events for the end of an operator authorization, one for success and one for
 * failure. Both are keyed by the authorization type enum, converted with
 * SegmentUtils.ConvertCamelCaseToUpperUnderscore.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogOperatorAuthorizationCompleted : SegmentLog
    {
        private const string EVENT_NAME = "Operator Authorization Completed";

        private const string PROPERTY_AUTHORIZATION_TYPE = "authorization_type";

        public LogOperatorAuthorizationCompleted(OperatorAuthorizationType authorizationType)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_AUTHORIZATION_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(authorizationType.ToString())));
        }
    }

    public class LogOperatorAuthorizationFailed : SegmentLog
    {
        private const string EVENT_NAME = "Operator Authorization Failed";

        private const string PROPERTY_AUTHORIZATION_TYPE = "authorization_type";
        private const string PROPERTY_FAILURE_REASON = "failure_reason";
        private const string PROPERTY_FAILURE_DETAILS = "failure_details";
        private const string PROPERTY_SELECTED_OPERATOR_ID = "selected_operator_id";

        public LogOperatorAuthorizationFailed(
            OperatorAuthorizationType authorizationType, string failureReason, string failureDetails, string operatorId)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_AUTHORIZATION_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(authorizationType.ToString())));
            // Reason and details are plain strings passed through unchanged, so their wording is
            // whatever the caller supplies.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_FAILURE_REASON, failureReason));
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_FAILURE_DETAILS, failureDetails));
            // The operatorId parameter is reported under the selected_operator_id key; the success
            // event carries no operator id.
            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_SELECTED_OPERATOR_ID, operatorId));
        }
    }
}
