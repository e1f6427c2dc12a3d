/*
 * Kinds of media an item can be, each pinned to an explicit numeric value.
 */
namespace Cyrodor.Chromecast.Model {

	public enum MediaType {
		Generic = 0,
		Movie = 1,
		MusicTrack = 2,
		Photo = 3,
		TvShow = 4,
	}
}
