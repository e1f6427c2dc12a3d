/*
 * Builds a GetProfileTuneHistoryRequest from a paging option, three flags and a list of event
 * types used as a filter, plus the session Token. Each HistoryItem.EventType is converted with
 * ToProtoEventType.
 */
using System.Collections.Generic;

using Communication.Wellelor.Model;
using Communication.Wellelor.Request.Parameters;

using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetProfileTuneHistory : BaseRequest
    {
        public GetProfileTuneHistory()
        {
            // Created once; the property is get-only, so callers fill this list rather than
            // replace it.
            EventTypes = new List<HistoryItem.EventType>();
        }

        public virtual IList<HistoryItem.EventType> EventTypes { get; }

        /// <summary>
        /// The three flags default to false and are copied straight into aggregate_tunes,
        /// filter_empty_details and unique_tunes.
        /// </summary>
        public virtual bool AggregateTunes { private get; set; }

        public virtual bool FilterEmptyDetails { private get; set; }

        public virtual PaginatedListOption Option { private get; set; }

        public virtual bool UniqueTunes { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetProfileTuneHistory"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        public override ProtoBuf.IExtensible GetData()
        {
            var request = new GetProfileTuneHistoryRequest
            {
                session_token = Token,
                param = Option.ToProtoParam(),
                filter_empty_details = FilterEmptyDetails,
                unique_tunes = UniqueTunes,
                aggregate_tunes = AggregateTunes
            };
            // Event types go into event_type_filter in list order; an empty list adds no filter
            // entries.
            foreach (var eventType in EventTypes)
            {
                request.event_type_filter.Add(eventType.ToProtoEventType());
            }
            return request;
        }
    }
}
