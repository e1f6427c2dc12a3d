/*
 * Packs a batch of navigation log items into a LogNavigationEventRequest, one GLogNavigation per
 * item in list order. IsSessionDependant returns false, yet the inherited Token is still copied
 * into session_token.
 */
using System.Collections.Generic;
using System.Globalization;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Implementation
{
    internal class LogNavigationEvent : BaseRequest
    {
        public LogNavigationEvent()
        {
            // Starts empty and is get-only, so callers add items to it; an empty list sends a
            // request holding only the token.
            LogItems = new List<Parameters.LogItem>();
        }

        public virtual IList<Parameters.LogItem> LogItems { get; }

        public override Exclusivity Exclusivity { get { return Exclusivity.None; } }

        public override bool IsSessionDependant { get { return false; } }

        public override string Path { get { return "LogNavigationEvent"; } }

        public override SequentialType SequentialType { get { return SequentialType.NotSequential; } }

        public override IExtensible GetData()
        {
            var request = new LogNavigationEventRequest
            {
                session_token = Token
            };

            foreach (var logItem in LogItems)
            {
                // Event times use the invariant culture, whole seconds and no offset, so
                // 14:05:09.750 is sent as 14:05:09. Convert.ToInt32 rounds think time to the
                // nearest second with ties to even, so 2.5 s sends 2 and 3.5 s sends 4.
                var item = new GLogNavigation
                {
                    event_time = logItem.EventTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                    destination = logItem.Destination,
                    @event = logItem.Event,
                    event_selected_option = logItem.EventSelectedOption,
                    source = logItem.Source,
                    think_time_sec = System.Convert.ToInt32(logItem.ThinkDuration.TotalSeconds)
                };

                request.log_item.Add(item);
            }

            return request;
        }
    }
}
