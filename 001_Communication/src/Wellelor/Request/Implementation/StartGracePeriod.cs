/*
 * Builds the request that starts a grace period for an operator, in session order with no
 * exclusivity.
 */
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class StartGracePeriod : BaseRequest
    {
        #region Properties

        public override Exclusivity Exclusivity
        {
            get { return Exclusivity.None; }
        }

        public override string Path
        {
            get { return "StartGracePeriod"; }
        }

        public override SequentialType SequentialType
        {
            get { return SequentialType.Session; }
        }

        public virtual string Operator { private get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Sends the session token, Operator as operator_id and a request for the profile list, and
        /// Operator is passed on without a check.
        /// </summary>
        public override global::ProtoBuf.IExtensible GetData()
        {
            return new StartGracePeriodRequest
                {
                    session_token = Token,
                    operator_id = Operator,
                    get_profile_list = true
                };
        }

        #endregion
    }
}
