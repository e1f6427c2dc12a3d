/*
 * The result type TrackRequest expects for both tune and next-track requests.
 */
namespace Communication.Wellelor.Model
{
    public class TuneStationAnswer : DataModel
    {
        public Channel CurrentChannel { get; set; }

        public TuneSession TuneSession { get; set; }
    }
}
