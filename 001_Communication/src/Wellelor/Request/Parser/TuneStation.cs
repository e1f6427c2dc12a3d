/*
 * Builds a TuneStationAnswer from the tune-station response. A TuneSession holds the parsed
 * playlist, the tuned token, the skip count and the next skip time, and the current channel is
 * parsed only when the response includes one.
 */
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using System;
using System.Globalization;

namespace Communication.Wellelor.Request.Parser
{
    class TuneStation : ProtoParser<TuneStationResponse>
    {
        protected override DataModel Parse(TuneStationResponse response)
        {
            GPlaylist playlistProto = response.playlist;

            TuneStationAnswer answer = new TuneStationAnswer();

            TuneSession tuneSession = new TuneSession();

            tuneSession.TrackLineup = new Playlist().Parse(playlistProto);

            tuneSession.Token = response.tuned_token;
            // A missing skip count becomes -1, which keeps it distinct from 0 skips left.
            tuneSession.NbrAvailableSkip = response.num_skips_leftSpecified ? response.num_skips_left : -1;

            // An empty or null skip time becomes DateTime.MaxValue. Otherwise the value must match
            // the exact pattern, with a literal T and no fraction or zone, or ParseExact throws
            // FormatException.
            tuneSession.NextAvailableSkip = string.IsNullOrEmpty(response.next_available_skip_time) ? DateTime.MaxValue : DateTime.ParseExact(response.next_available_skip_time, "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);

            answer.TuneSession = tuneSession;

            if (response.channel != null)
            {
                answer.CurrentChannel = new Model.Parser.Channel().Parse(response.channel);
            }

            return answer;
        }
    }
}
