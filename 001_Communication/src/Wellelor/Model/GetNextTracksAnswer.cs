/*
 * A TuneStationAnswer with one extra ProcessingOtherNextTrack flag.
 */
namespace Communication.Wellelor.Model
{
    public class GetNextTracksAnswer : TuneStationAnswer
    {
        #region Properties

        public bool ProcessingOtherNextTrack { get; set; }

        #endregion
    }
}
