/*
 * TV-episode metadata contract that adds series title, season and episode numbers, and broadcast
 * and release dates.
 */
using System;

namespace Cyrodor.Chromecast.Model {

	public interface ITvShowMediaData: IMediaData {
		DateTime? BroadcastDate { get; set; }
		Int32? EpisodeNumber { get; set; }
		DateTime? ReleaseDate { get; set; }
		Int32? SeasonNumber { get; set; }
		String SeriesTitle { get; set; }
	}
}
