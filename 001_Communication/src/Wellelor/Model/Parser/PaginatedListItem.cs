/*
 * Turns one paginated-list item message into a PaginatedListItem. Data holds the parsed payload,
 * and History holds event details; only the two event types fill History. The item's type decides
 * which message field is read and which parser handles it. Types with no payload handling leave
 * both Data and History null, and so does any type value not listed in the switch.
 */
using System;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
    class PaginatedListItem
    {
        public virtual Communication.Wellelor.Model.PaginatedListItem Parse(GPaginatedListItem proto)
        {
            var model = new Communication.Wellelor.Model.PaginatedListItem();
            DataModel dataModel = null;
            Communication.Wellelor.Model.HistoryItem history = null;

            // Each branch reads only the field that matches the type, and the other payload fields
            // of the message are ignored.
            switch (proto.type)
            {
                case GPaginatedListItem.Type.Enum.TUNE_EVENT:
                    var historyParser = new HistoryItem();
                    history = historyParser.Parse(proto.history_item);
                    // For a tune event, the payload depends on the history's own event type. A
                    // TuneArtist event reads proto.artist, while TuneChannel and TuneVibeChannel
                    // both read proto.channel. Any other event type leaves Data null but still
                    // sets History.
                    switch (history.Type)
                    {
                        case Communication.Wellelor.Model.HistoryItem.EventType.TuneChannel:
                        case Communication.Wellelor.Model.HistoryItem.EventType.TuneVibeChannel:
                            dataModel = new Channel().Parse(proto.channel);
                            break;
                        case Communication.Wellelor.Model.HistoryItem.EventType.TuneArtist:
                            dataModel = new Artist().Parse(proto.artist);
                            break;
                        case Communication.Wellelor.Model.HistoryItem.EventType.PlayTrack:
                            dataModel = new Track().Parse(proto.song);
                            break;
                    }
                    break;
                // A track playback event always pairs its history with the song field, without
                // checking the history's event type.
                case GPaginatedListItem.Type.Enum.TRACK_PLAYBACK_EVENT:
                    var historyOfTrackPlaybackParser = new HistoryItem();
                    history = historyOfTrackPlaybackParser.Parse(proto.history_item);
                    dataModel = new Track().Parse(proto.song);
                    break;
                case GPaginatedListItem.Type.Enum.SONG:
                    dataModel = new Track().Parse(proto.song);
                    break;
                case GPaginatedListItem.Type.Enum.CHANNEL:
                // Channel, genre channel and vibe channel items are all parsed as plain channels.
                case GPaginatedListItem.Type.Enum.GENRE_CHANNEL:
                case GPaginatedListItem.Type.Enum.VIBE_CHANNEL:
                    var channelParser = new Channel();
                    dataModel = channelParser.Parse(proto.channel);
                    break;
                case GPaginatedListItem.Type.Enum.ARTIST:
                    var artistParser = new Artist();
                    dataModel = artistParser.Parse(proto.artist);
                    break;
                case GPaginatedListItem.Type.Enum.ALBUM:
                    var albumParser = new Album();
                    dataModel = albumParser.Parse(proto.album);
                    break;
                case GPaginatedListItem.Type.Enum.VIBE_TAG:
                    var tagParser = new ChannelFilterTag();
                    dataModel = tagParser.Parse(proto.vibeTag);
                    break;
                case GPaginatedListItem.Type.Enum.RECOMMENDATION_LIST:
                    dataModel = new RecommendationList().Parse(proto.recommendation_list);
                    break;
                // These types get no parsed payload here, so the result has null Data and null
                // History.
                case GPaginatedListItem.Type.Enum.INFO:
                case GPaginatedListItem.Type.Enum.EXTERNAL_PAGE:
                case GPaginatedListItem.Type.Enum.AD:
                case GPaginatedListItem.Type.Enum.GROUP:
                case GPaginatedListItem.Type.Enum.SECTION_ITEM:
                case GPaginatedListItem.Type.Enum.JUKEBOX_QUEUE_TRACK:
                    break;
            }

            model.History = history;
            model.Data = dataModel;
            return model;
        }
    }
}
