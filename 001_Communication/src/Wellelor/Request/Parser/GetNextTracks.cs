/*
 * Builds a GetNextTracksAnswer from the next-songs response: a TuneSession holding the parsed
 * playlist, token, remaining skips and next skip time, plus the current channel when the response
 * carries one.
 */
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;
using System;
using System.Globalization;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetNextTracks : ProtoParser<GetNextSongsResponse>
	{
		protected override DataModel Parse(GetNextSongsResponse response)
		{
			GPlaylist gTrackLinup = response.playlist;
			
			// An unspecified skip count becomes -1 and an empty skip time becomes
			// DateTime.MaxValue; a time that is present must match the fixed pattern exactly, with
			// a literal T and no offset, or ParseExact throws.
			TuneSession tuneSession = new TuneSession()
			{
				TrackLineup = new Playlist().Parse(gTrackLinup),
				Token = response.tuned_token,
				NbrAvailableSkip = response.num_skips_leftSpecified ? response.num_skips_left : -1,
				NextAvailableSkip = String.IsNullOrEmpty(response.next_available_skip_time)
					? DateTime.MaxValue
					: DateTime.ParseExact(response.next_available_skip_time, "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)
			};
			
			GetNextTracksAnswer resp = new GetNextTracksAnswer()
			{
				TuneSession = tuneSession
			};

			Model.Parser.Channel channelParser = new Model.Parser.Channel();

			if (response.channel != null)
			{
				resp.CurrentChannel = channelParser.Parse(response.channel);
			}
						
			return resp;
		}
	}
}
