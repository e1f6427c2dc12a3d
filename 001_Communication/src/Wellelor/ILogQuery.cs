using Communication.Wellelor.Model;
using Communication.Wellelor.Request.Parameters;
using Cyrodor.UI.Utils;
using System.Collections.Generic;

namespace Communication.Wellelor
{
    /// <summary>
    /// Sends client-side navigation and play events to the server; both calls resolve with no data
    /// and reject with the error model.
    /// </summary>
    public interface ILogQuery
    {
        /// <summary>
        /// Logs the navigation events.
        /// </summary>
        /// <returns>Void promise that will resolve on success or reject with the error model.</returns>
        /// <param name="logItems">Collection of log events to be performed.</param>
        Promise<CyrodorVoid, Error> LogNavigationEvent(IEnumerable<LogItem> logItems);

        /// <summary>
        /// Sends background play events
        /// </summary>
        Promise<CyrodorVoid, Error> LogPlayEvents(IEnumerable<IPlayLogEvent> playLogEvents);
    }
}
