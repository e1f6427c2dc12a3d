/*
 * Builds an event named $experiment_started that carries the experiment name and the variant name.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogExperiments : SegmentLog
    {
        /// <summary>
        /// These two keys are public and contain spaces, unlike the snake_case keys of the other
        /// events.
        /// </summary>
        public const string PROPERTY_EXPERIMENT_NAME = "Experiment name";
        public const string PROPERTY_VARIANT_NAME = "Variant name";
        private const string EVENT_NAME = "$experiment_started";

        public LogExperiments(string name, string variant)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_EXPERIMENT_NAME, name));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_VARIANT_NAME, variant));
        }
    }
}
