/*
 * Music-track metadata contract that extends the shared media data interface with album, artist,
 * composer and numbering fields.
 */
using System;

namespace Cyrodor.Chromecast.Model {

	public interface IMusicTrackMediaData: IMediaData {
		string AlbumArtist { get; set; }
		string AlbumTitle { get; set; }
		string Artist { get; set; }
		string Composer { get; set; }
		Int32? DiscNumber { get; set; }
		DateTime? ReleaseDate { get; set; }
		Int32? TrackNumber { get; set; }
	}
}
