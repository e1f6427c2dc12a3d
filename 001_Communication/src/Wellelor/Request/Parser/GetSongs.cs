/*
 * Turns the songs response into a SongList, converting each GSong with one Track parser and adding
 * the results to Tracks in response order.
 */
using System.Collections.Generic;
using com.cyrodor.wellelor;
using Communication.Wellelor.Model;
using Communication.Wellelor.Model.Parser;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Request.Parser
{
	internal class GetSongs : ProtoParser<GetSongsResponse>
	{
		protected override DataModel Parse(GetSongsResponse response)
		{

			List<GSong> trackList = response.song;

			Model.Parser.Track trackParser = new Model.Parser.Track();

			
			
			SongList songList = new SongList();
			// A response with no songs gives an empty list.
			foreach (GSong track in trackList)
			{
				songList.Tracks.Add(trackParser.Parse(track));
			}

			return songList;
		}
	}
}
