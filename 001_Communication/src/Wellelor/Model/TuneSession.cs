using System;

namespace Communication.Wellelor.Model
{
    /// <summary>
    /// The tracks of a tuned channel; Token asks for the next ones. NbrAvailableSkip is -1 when
    /// skips are not limited.
    /// </summary>
    public class TuneSession : DataModel
    {
        public int NbrAvailableSkip { get; set; }

        public DateTime NextAvailableSkip { get; set; }

        public string Token { get; set; }

        public TrackLineup TrackLineup { get; set; }
    }
}
