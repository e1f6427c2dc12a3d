using System;
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    /// <summary>
    /// A track of a tune session: where to stream it from and the messages played before it.
    /// </summary>
    public class TunableTrack : Track
    {
        public string Link { get; set; }

        public IList<MessagingTrack> Messages { get; } = new List<MessagingTrack>();

        public TimeSpan Offset { get; set; }

        public string Position { get; set; }

        public DateTime StartTime { get; set; }
    }

    /// <summary>
    /// A short message played before a track; Id is unique per position in the lineup.
    /// </summary>
    public class MessagingTrack
    {
        public string BackendId { get; set; }

        public int Duration { get; set; }

        public string Id { get; set; }

        public string Link { get; set; }
    }
}
