/*
 * Builds a GetNextSongsRequest for a tuned session. It combines the session Token and tune token
 * with the action, the counts of next and previous items to return, the current playing position
 * and the play time. Besides any caller data options, it always asks for the SELL, OFFERS and MOOD
 * options, and it always sets the loose position check and disable logging flags to true.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Implementation
{
    internal class GetNextTracks : BaseRequest, ITuneSessionRequest
    {
        public virtual NextTrackAction Action { private get; set; }

        public virtual IEnumerable<DataOption> DataOptions { private get; set; }

        public virtual int NextItemNbr { private get; set; }

        public virtual string Position { get; set; }

        public virtual int PreviousItemNbr { private get; set; }

        public virtual DateTime Time { private get; set; }

        public virtual string TuneToken { private get; set; }

        public override Exclusivity Exclusivity
        {
            get { return Request.Exclusivity.None; }
        }

        public override string Path
        {
            get { return "GetNextSongs"; }
        }

        public override SequentialType SequentialType
        {
            get { return Request.SequentialType.NotSequential; }
        }

        public override ProtoBuf.IExtensible GetData()
        {
            // time_played is formatted with the invariant culture to whole seconds with no zone
            // designator, so fractional seconds and the DateTime Kind are not carried in the
            // string.
            var request = new GetNextSongsRequest
            {
                session_token = Token,
                tuned_token = TuneToken,
                action_type = Action.ToProtoNextTracksAction(),
                num_items_to_get = NextItemNbr,
                num_previous_items_to_get = PreviousItemNbr,
                time_played = Time.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                current_playing_song_position = Position,
                loose_song_position_checks_on_accessor_change = true,
                disable_logging = true
            };
            if (DataOptions != null)
            {
                request.data_option.AddRange(DataOptions.Select(value => value.ToProtoDataOption()));
            }
            // These three are appended after the caller's options on every call. If a caller
            // option maps to one of them too, that option appears twice.
            request.data_option.Add(GDataOption.Enum.SELL);
            request.data_option.Add(GDataOption.Enum.OFFERS);
            request.data_option.Add(GDataOption.Enum.MOOD);
            return request;
        }
    }
}
