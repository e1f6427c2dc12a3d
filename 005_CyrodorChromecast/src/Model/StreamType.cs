/*
 * Kinds of stream; Buffered is zero, so an unset StreamType reads as Buffered.
 */
namespace Cyrodor.Chromecast.Model {

	public enum StreamType {
		Buffered = 0,
		Unknown = 1,
		Live = 2,
		None = 3,
	}
}
