/*
 * Declares the contract for driving a cast session. It exposes state and timing properties and
 * connect and disconnect calls. Media commands come in both void and Task forms. Events cover
 * progress, status, received messages and the session lifecycle.
 */
using System;
using System.Threading.Tasks;
using Cyrodor.Chromecast.Model;
using Cyrodor.Chromecast.View;

namespace Cyrodor.Chromecast.Context
{
	public interface IChromecastContext
	{
		CastState CastState { get; }

		IChromecastButton CreateChromecastButton();

		long CurrentTime { get; }

		IMediaStatusInfo CurrentMediaStatusInfo { get; }

		long TotalTime { get; }

		string AppId { get; set; }

		string CommunicationNamespace { get; set; }

		long MediaProgressUpdatePeriod { get; set; }

		void Connect(string chromecastId);

		void Disconnect(bool killReceiverApp);

		/// <summary>
		/// Each media command has a void overload and a Task&lt;ChromecastResult&gt; overload, so a
		/// caller can fire it or await its outcome.
		/// </summary>
		void LoadMedia(IMediaData mediaData);

		Task<ChromecastResult> LoadMediaAsync(IMediaData mediaData);

		void LoadMedia(IMediaData mediaData, LoadMediaOptions loadMediaOptions);

		Task<ChromecastResult> LoadMediaAsync(IMediaData mediaData, LoadMediaOptions loadMediaOptions);

		void Pause();

		Task<ChromecastResult> PauseAsync();

		void Play();

		Task<ChromecastResult> PlayAsync();

		void SeekTo(long progressMs);

		Task<ChromecastResult> SeekToAsync(long progressMs);

		void SendMessage(string message);

		Task<ChromecastResult> SendMessageAsync(string message);

		void Stop();

		Task<ChromecastResult> StopAsync();

		event Action<long, long> MediaProgressUpdated;

		event Action<IMediaStatusInfo> MediaStatusUpdated;

		event Action<string> MessageReceived;

		/// <summary>
		/// SessionEnded and SessionFailedToStart pass an int, while SessionSuspended passes a long;
		/// this signature does not say what those numbers mean.
		/// </summary>
		event Action<int> SessionEnded;

		event Action SessionEnding;

		event Action<int> SessionFailedToStart;

		event Action SessionResumed;

		event Action SessionResuming;

		event Action SessionStarted;

		event Action SessionStarting;

		event Action<long> SessionSuspended;
	}
}
