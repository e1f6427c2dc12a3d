/*
 * Builds the "In App Message Button Pressed" event from the pressed button's URL and the activity
 * instance id. It then tries to parse the URL's query string and adds each parameter as its own
 * string property. Any failure during parsing is swallowed, so the two fixed properties are always
 * kept.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Cyrodor.UI.Network;
using System;
using System.Collections.Generic;

namespace Communication.Segment.SegmentLogs
{
    public class LogInAppMessageButtonPressed : SegmentLog
    {
        private const string EVENT_NAME = "In App Message Button Pressed";
        private const string PROPERTY_ACTIVITY_INSTANCE_ID = "activity_instance_id";
        private const string PROPERTY_URL = "url";

        public LogInAppMessageButtonPressed(string url, string activityInstanceId)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_URL, url));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ACTIVITY_INSTANCE_ID, activityInstanceId));

            // new Uri throws for a null url or one it cannot parse as an absolute URI. The empty
            // catch swallows that and any error in the loop, and parameters added before a failure
            // stay in the list.
            try
            {
                // Add the parsed arguments as well so we can report on the button parameters.
                var arguments = HttpUtility.ParseQueryString(new Uri(url));
                foreach (KeyValuePair<string, string> pair in arguments)
                {
                    // Query keys become property names as they stand and are added after the fixed
                    // ones, so a parameter named url appears as a second url entry.
                    Properties.Add(new SegmentLogStringProperty(pair.Key, pair.Value));
                }
            }
            catch { }
        }
    }
}
