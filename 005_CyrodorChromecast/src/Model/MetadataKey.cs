/*
 * Keys that name single metadata fields: the music, photo and TV-show properties, plus studio,
 * subtitle and title.
 */
namespace Cyrodor.Chromecast.Model {

	public enum MetadataKey {
		AlbumArtist = 0,
		AlbumTitle = 1,
		Artist = 2,
		BroadcastDate = 3,
		Composer = 4,
		CreationDate = 5,
		DiscNumber = 6,
		EpisodeNumber = 7,
		Height = 8,
		LocationLatitude = 9,
		LocationLongitude = 10,
		LocationName = 11,
		ReleaseDate = 12,
		SeasonNumber = 13,
		SeriesTitle = 14,
		Studio = 15,
		Subtitle = 16,
		Title = 17,
		TrackNumber = 18,
		Width = 19,
	}
}
