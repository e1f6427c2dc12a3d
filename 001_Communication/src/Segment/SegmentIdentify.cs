using System.Collections.Generic;

namespace Communication.Segment
{
    /// <summary>
    /// Identifies the user to Segment with the traits attached to that user.
    /// </summary>
    public class SegmentIdentify
    {
        public SegmentIdentify(string userId)
        {
            UserId = userId;
        }

        public string UserId { get; }

        public List<ISegmentLogProperty> Traits { get; } = new List<ISegmentLogProperty>();
    }
}
