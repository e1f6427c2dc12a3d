/*
 * Defines the Segment events for profile management. Creating and deleting a profile report a
 * profile count as an integer, while switching, renaming and resetting record only their event
 * name.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogProfileCreated : SegmentLog
    {
        private const string EVENT_NAME = "Profile Created";

        private const string PROPERTY_PROFILE_COUNT = "profile_count";

        public LogProfileCreated(int profileCount)
        {
            Name = EVENT_NAME;

            // profileCount is sent as given and is not computed here, so whether it counts
            // profiles before or after the change depends on the caller.
            Properties.Add(
                new SegmentLogIntProperty(PROPERTY_PROFILE_COUNT, profileCount));
        }
    }

    public class LogProfileSwitched : SegmentLog
    {
        private const string EVENT_NAME = "Profile Switched";

        public LogProfileSwitched()
        {
            Name = EVENT_NAME;
        }
    }

    public class LogProfileRenamed : SegmentLog
    {
        private const string EVENT_NAME = "Profile Renamed";

        public LogProfileRenamed()
        {
            Name = EVENT_NAME;
        }
    }

    public class LogProfileReset : SegmentLog
    {
        private const string EVENT_NAME = "Profile Reset";

        public LogProfileReset()
        {
            Name = EVENT_NAME;
        }
    }

    public class LogProfileDeleted : SegmentLog
    {
        private const string EVENT_NAME = "Profile Deleted";

        private const string PROPERTY_PROFILE_COUNT = "profile_count";

        public LogProfileDeleted(int profileCount)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogIntProperty(PROPERTY_PROFILE_COUNT, profileCount));
        }
    }
}
