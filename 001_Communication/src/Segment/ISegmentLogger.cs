/*
 * Logger contract taking whole SegmentLog and SegmentIdentify objects for Track, Screen and
 * Identify. It also holds a settable debug flag and the session's AnalyticsData.
 */
namespace Communication.Segment
{
using Wellelor;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request.Parameters;
using Segment.SegmentLogs;
public interface ISegmentLogger
{
	string AppsFlyerId { get; }

	bool DebugEnabled { get; set; }

	AnalyticsData SessionAnalyticsInfo { get; set; }
	void Alias(string newUserID);

	void Flush();

	void Identify(SegmentIdentify segmentLog);

	void Initialize();

	void Reset();

	void Screen(SegmentLog segmentLog);

	void Track(SegmentLog segmentLog);
}
}
