/*
 * Builds the request that starts a trial for the current session token, asking for the profile
 * list back, in session order with no exclusivity.
 */
using System;
using System.Globalization;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class StartCyrodorTrial : BaseRequest
    {
        #region Properties

        public override Exclusivity Exclusivity
        {
            get { return Exclusivity.None; }
        }

        public override string Path
        {
            get { return "StartCyrodorTrial"; }
        }

        public override SequentialType SequentialType
        {
            get { return SequentialType.Session; }
        }

        public virtual DateTime ClientTime { private get; set; }

        #endregion

        #region Methods

        public override global::ProtoBuf.IExtensible GetData()
        {
            // ClientTime is written with the invariant culture as yyyy-MM-ddTHH:mm:ss, with no
            // fractions or time zone, and since HH is 24-hour, 3 pm appears as T15:00:00.
            return new StartCyrodorTrialRequest
                {
                    get_profile_list = true,
                    session_token = Token,
                    client_time = ClientTime.ToString(@"yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)
                };
        }

        #endregion
    }
}
