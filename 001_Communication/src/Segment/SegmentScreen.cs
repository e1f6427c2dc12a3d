/*
 * Screen event named by the caller's screen id, with no properties added.
 */
namespace Communication.Segment
{
    public class SegmentScreen: SegmentLog
    {
        public SegmentScreen(string screenId)
        {
            Name = screenId;
        }
    }
}
