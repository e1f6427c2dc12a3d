/*
 * Builds the "In App Message Displayed" event from the message's id, activity instance, type,
 * title, text, media URL and button actions. The actions are recorded both as an array and as a
 * count. The constructor then tries to parse the first button action as a URI and copies its query
 * parameters into the event as extra string properties, ignoring any failure.
 */
using Communication.Wellelor.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Cyrodor.UI.Network;
using System;
using System.Collections.Generic;

namespace Communication.Segment.SegmentLogs
{
    public class LogInAppMessageDisplayed : SegmentLog
    {
        private const string EVENT_NAME = "In App Message Displayed";
        private const string PROPERTY_ACTIVITY_INSTANCE_ID = "activity_instance_id";
        private const string PROPERTY_BUTTON_ACTIONS = "button_actions";
        private const string PROPERTY_BUTTON_COUNT = "button_count";
        private const string PROPERTY_MEDIA_URL = "media_url";
        private const string PROPERTY_MESSAGE = "message";
        private const string PROPERTY_MESSAGE_ID = "message_id";
        private const string PROPERTY_MESSAGE_TYPE = "message_type";
        private const string PROPERTY_TITLE = "title";

        public LogInAppMessageDisplayed(string messageId, string activityInstanceId, string type, string title, string message, string mediaUrl, IList<string> buttonActions)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MESSAGE_ID, messageId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ACTIVITY_INSTANCE_ID, activityInstanceId));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MESSAGE_TYPE, type));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_TITLE, title));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MESSAGE, message));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_MEDIA_URL, mediaUrl));
            Properties.Add(new SegmentLogStringArrayProperty(PROPERTY_BUTTON_ACTIONS, buttonActions));
            // buttonActions must not be null, because Count is read here, outside any try, so a
            // null list makes the constructor throw.
            Properties.Add(new SegmentLogIntProperty(PROPERTY_BUTTON_COUNT, buttonActions.Count));

            // Only the first button URL is parsed.
            if (buttonActions.Count > 0 && !string.IsNullOrWhiteSpace(buttonActions[0]))
            {
                try
                {
                    // Add the parsed arguments as well so we can report on the button parameters.
                    var arguments = HttpUtility.ParseQueryString(new Uri(buttonActions[0]));
                    foreach (KeyValuePair<string, string> pair in arguments)
                    {
                        // Parameter keys are used as property names unchanged and may repeat a
                        // fixed key such as title or message, giving a second entry with that
                        // name.
                        Properties.Add(new SegmentLogStringProperty(pair.Key, pair.Value));
                    }
                }
                catch { }
            }
        }
    }
}
