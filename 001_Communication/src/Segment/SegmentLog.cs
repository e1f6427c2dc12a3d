using System.Collections.Generic;

namespace Communication.Segment
{
    /// <summary>
    /// One Segment event: its name and the properties sent with it.
    /// </summary>
    public abstract class SegmentLog
    {
        public string Name { get; protected set; }

        public List<ISegmentLogProperty> Properties { get; } = new List<ISegmentLogProperty>();
    }
}
