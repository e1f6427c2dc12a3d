/*
 * Reasons a player can give for being idle; IdleReasonNone is zero, so it is the default.
 */
namespace Cyrodor.Chromecast.Model {

	public enum PlayerIdleReason {
		IdleReasonNone = 0,
		IdleReasonError = 1,
		IdleReasonCanceled = 2,
		IdleReasonFinished = 3,
		IdleReasonInterrupted = 4,
	}
}
