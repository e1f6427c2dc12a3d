/*
 * Base for play log events that carry a client time, play session id and tuned token, with each
 * subclass writing itself into a LogPlayEventsRequest.
 */
using System;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model
{
    public abstract class BasePlayLogEvent : DataModel, IPlayLogEvent
    {
        #region Constructors

        protected BasePlayLogEvent()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Takes an existing request rather than returning one, so a subclass adds its data to a
        /// message built elsewhere.
        /// </summary>
        public abstract void AddToProto(LogPlayEventsRequest proto);

        #endregion

        #region Properties

        public DateTime ClientTime { get; set; }

        public string PlaySessionId { get; set; }

        public string TunedToken { get; set; }

        #endregion
    }
}
