using Communication.Wellelor.Model;

namespace Communication.Segment
{
    /// <summary>
    /// Keeps the Segment logger in step with the session: its analytics data goes with every
    /// tracked event, and a new user is identified once.
    /// </summary>
    public class SegmentUserMonitor
    {
        private readonly ISegmentLogger segmentLogger;

        private string identifiedUserId;

        public SegmentUserMonitor(ISegmentLogger segmentLogger)
        {
            this.segmentLogger = segmentLogger;
        }

        public void SetSession(Session session)
        {
            segmentLogger.SessionAnalyticsInfo = session?.AnalyticsData;

            var userId = session?.SessionInfo?.Suid;
            if (userId != null && userId != identifiedUserId)
            {
                identifiedUserId = userId;
                segmentLogger.Identify(new SegmentIdentify(userId));
            }
        }
    }
}
