/*
 * A data model pairing a trial's end date with its access status.
 */
using System;

namespace Communication.Wellelor.Model
{
    public class CyrodorTrialInfo : DataModel
    {
        public DateTime EndDate { get; set; }

        public TrialAccessStatus TrialStatus { get; set; }
    }
}
