/*
 * ITrackRequestFactory builds a disposable ITrackRequest bound to one channel and audio quality.
 * Each GetTracks call then asynchronously returns a TuneSession for the given NextTrackAction,
 * which defaults to Next.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.TrackRequest
{
	public interface ITrackRequest : IDisposable
	{
		Task<TuneSession> GetTracks(NextTrackAction action = NextTrackAction.Next);
		AudioQuality AudioQuality { get; }
		String ChannelId { get; }
	}

	public interface ITrackRequestFactory : IDisposable
	{
		ITrackRequest CreateTrackRequest(String channelId, AudioQuality audioQuality,
			IEnumerable<DataOption> tuneDataOptions, IEnumerable<DataOption> nextDataOptions);
	}
}
