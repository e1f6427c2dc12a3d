/*
 * A data model of one store product, with its durations given as whole seconds in ints.
 */
namespace Communication.Wellelor.Model
{
    public class SubscriptionProduct : DataModel
    {
        public int DurationInSec { get; set; }

        public bool IsTrial { get; set; }

        public string ProductId { get; set; }

        public string SubscriptionUrl { get; set; }

        public int TrialDurationInSec { get; set; }
    }
}
