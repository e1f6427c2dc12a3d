/*
 * Builds a HistoryItem from its message. The tune-event detail id is copied and the event type is
 * mapped by ProtobufUtil.
 */
using System;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Request;
using System.Globalization;

namespace Communication.Wellelor.Model.Parser
{
    class HistoryItem
    {
        public virtual Communication.Wellelor.Model.HistoryItem Parse(GHistoryItem proto)
        {
            var model = new Communication.Wellelor.Model.HistoryItem();
            model.TuneEventDetailId = proto.tune_event_detail_unique_id;
            // The start time is read only when the message flags it as present, and it is parsed
            // with the invariant culture, so the device's regional settings do not affect it.
            if (proto.start_timeSpecified)
            {
                model.StartTime = Convert.ToDateTime(proto.start_time, CultureInfo.InvariantCulture);
            }

            model.Type = ProtobufUtil.ToWellelorEventType(proto.event_type);
            return model;
        }
    }
}
