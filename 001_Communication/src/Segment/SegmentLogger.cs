/*
 * Passes Segment calls to the platform binding given at construction, most of them unchanged.
 * Track is the only call that adds data: it copies the log's properties and appends the items of
 * SessionAnalyticsInfo, which callers set beforehand. AddAnalyticsInfoToLog turns each analytics
 * item into an int, string or string-array property.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Communication.Wellelor.Model;

namespace Communication.Segment
{
    /// <summary>
    /// Turns SegmentLog models into calls on the platform binding. Tracked events carry the
    /// session analytics data after their own properties.
    /// </summary>
    public class SegmentLogger : ISegmentLogger
    {
        /// <summary>
        /// Passed to the binding in Initialize, together with the current DebugEnabled value.
        /// </summary>
        private const string WRITE_KEY = "YOUR_SEGMENT_WRITE_KEY";

        private readonly ISegmentLoggerImp imp;

        public SegmentLogger(ISegmentLoggerImp segmentLoggerImp)
        {
            this.imp = segmentLoggerImp;
        }

        public string AppsFlyerId => this.imp.AppsFlyerId;

        public bool DebugEnabled { get; set; }

        public AnalyticsData SessionAnalyticsInfo { get; set; }

        public void Alias(string newUserID) => this.imp.Alias(newUserID);

        public void Flush() => this.imp.Flush();

        public void Identify(SegmentIdentify segmentLog) => this.imp.Identify(segmentLog.UserId, segmentLog.Traits);

        /// <summary>
        /// DebugEnabled is read at the moment of this call, so it must be set before Initialize for
        /// it to have any effect.
        /// </summary>
        public void Initialize() => this.imp.Initialize(WRITE_KEY, null, DebugEnabled);

        public void Reset() => this.imp.Reset();

        public void Screen(SegmentLog segmentLog) => this.imp.Screen(segmentLog.Name, segmentLog.Properties);

        public void Track(SegmentLog segmentLog)
        {
            // Copying into a new list keeps segmentLog.Properties unchanged when the session items
            // are added.
            var properties = new List<ISegmentLogProperty>(segmentLog.Properties);
            AddAnalyticsInfoToLog(SessionAnalyticsInfo, properties);
            this.imp.Track(segmentLog.Name, properties);
        }

        /// <summary>
        /// Appends each analytics item as a property of its type; a null data adds nothing.
        /// </summary>
        public static void AddAnalyticsInfoToLog(AnalyticsData analyticsData, List<ISegmentLogProperty> properties)
        {
            if (analyticsData == null)
                return;

            foreach (var item in analyticsData.AnalyticsItems)
            {
                // A numeric array is sent as invariant-culture strings, so [3, 12] becomes ["3",
                // "12"]. A non-numeric array passes PropertyStringArray as it is.
                if (item.IsArray)
                    properties.Add(new SegmentLogStringArrayProperty(item.PropertyName, item.PropertyType == AnalyticsPropertyType.Number
                        ? item.PropertyIntArray.Select(i => i.ToString(CultureInfo.InvariantCulture)).ToList()
                        : item.PropertyStringArray));
                else if (item.PropertyType == AnalyticsPropertyType.Number)
                    properties.Add(new SegmentLogIntProperty(item.PropertyName, item.PropertyIntValue));
                else
                    properties.Add(new SegmentLogStringProperty(item.PropertyName, item.PropertyStringValue));
            }
        }
    }
}
