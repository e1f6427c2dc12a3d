/*
 * Wraps the Cast framework for one app: a lazily fetched shared cast context, the session it
 * reports, and commands sent to that session's remote media client. Session-manager callbacks
 * first attach or detach the current session, hooking up or removing the media status callback,
 * the progress listener and the message callback, and only then raise the matching public event.
 * Each command turns a pending Cast result into a task that completes with the mapped status, so
 * callers can await it or drop it. CommunicationNamespace is read both when a session is attached
 * and when it is detached, so it belongs set before a session starts and unchanged until it ends.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Gms.Cast;
using Android.Gms.Cast.Framework;
using Android.Gms.Cast.Framework.Media;
using Android.Gms.Common.Apis;
using AndroidX.MediaRouter.Media;
using Cyrodor.Chromecast.Constants;
using Cyrodor.Chromecast.Listener;
using Cyrodor.Chromecast.Logs;
using Cyrodor.Chromecast.Model;
using Cyrodor.Chromecast.View;
using Cyrodor.UI.App;

namespace Cyrodor.Chromecast.Context
{
	/// <summary>
	/// Drives one cast session through the Cast framework: the session manager's events come in
	/// through SessionManagerListener, the receiver's media status and progress through the
	/// remote media client listeners, and custom messages on CommunicationNamespace through
	/// MessageReceivedCallback. Commands answer with the Cast status code mapped to a
	/// ChromecastResult; without a session they answer NotConnected.
	/// </summary>
	public class ChromecastContext : IChromecastContext
	{
		private readonly AndroidApplicationContext applicationContext;
		/// <summary>
		/// The four listener objects are created once and reused across sessions; the constructor
		/// routes their actions to this class's events.
		/// </summary>
		private readonly SessionManagerListener sessionManagerListener = new SessionManagerListener();
		private readonly RemoteMediaClientCallback remoteMediaClientCallback = new RemoteMediaClientCallback();
		private readonly RemoteMediaClientProgressListener progressListener = new RemoteMediaClientProgressListener();
		private readonly MessageReceivedCallback messageReceivedCallback = new MessageReceivedCallback();
		/// <summary>
		/// Cached shared instance; it stays null after a failed lookup, so the next access tries
		/// again.
		/// </summary>
		private CastContext castContext;
		/// <summary>
		/// The session currently attached, or null between sessions; every command reaches the
		/// receiver through it.
		/// </summary>
		private CastSession castSession;

		public ChromecastContext(AndroidApplicationContext applicationContext)
		{
			this.applicationContext = applicationContext ?? throw new ArgumentNullException(nameof(applicationContext));

			sessionManagerListener.SessionStartingAction = () => SessionStarting();
			// The session is attached before the event is raised, so SessionStarted handlers can
			// already send commands.
			sessionManagerListener.SessionStartedAction = () => { AttachSession(); SessionStarted(); };
			sessionManagerListener.SessionStartFailedAction = error => SessionFailedToStart(error);
			sessionManagerListener.SessionResumingAction = () => SessionResuming();
			sessionManagerListener.SessionResumedAction = () => { AttachSession(); SessionResumed(); };
			sessionManagerListener.SessionSuspendedAction = reason => SessionSuspended(reason);
			// Detaching first means ending handlers see no session, and commands issued from them
			// answer NotConnected.
			sessionManagerListener.SessionEndingAction = () => { DetachSession(); SessionEnding(); };
			// DetachSession returns at once when the session is already null, so running it after
			// SessionEnding does nothing more.
			sessionManagerListener.SessionEndedAction = error => { DetachSession(); SessionEnded(error); };
			// Status updates go through OnMediaStatusUpdated, which builds and stores the status
			// snapshot before raising the event.
			remoteMediaClientCallback.MediaStatusUpdatedAction = OnMediaStatusUpdated;
			progressListener.ProgressUpdatedAction = (progress, duration) => MediaProgressUpdated(progress, duration);
			messageReceivedCallback.MessageReceivedAction = message => MessageReceived(message);
		}

		/// <summary>
		/// Every event starts with an empty handler, so the listener actions can raise them without
		/// null checks.
		/// </summary>
		public event Action<long, long> MediaProgressUpdated = (_, _) => { };
		public event Action<IMediaStatusInfo> MediaStatusUpdated = _ => { };
		public event Action<string> MessageReceived = _ => { };
		public event Action<int> SessionEnded = _ => { };
		public event Action SessionEnding = () => { };
		public event Action<int> SessionFailedToStart = _ => { };
		public event Action SessionResumed = () => { };
		public event Action SessionResuming = () => { };
		public event Action SessionStarted = () => { };
		public event Action SessionStarting = () => { };
		public event Action<long> SessionSuspended = _ => { };

		/// <summary>
		/// The receiver app launched on the device; read by the cast framework through
		/// CastOptionsProvider, so it must be set before the first connection.
		/// </summary>
		public string AppId
		{
			get => CastOptionsProvider.ReceiverAppId;
			set => CastOptionsProvider.ReceiverAppId = value;
		}

		public CastState CastState
		{
			get
			{
				// A null cast context (no framework) and any state code not listed both fall to
				// default and report NoDevicesAvailable.
				switch (CastContext?.CastState)
				{
					case global::Android.Gms.Cast.Framework.CastContext.Connected:
						return CastState.Connected;
					case global::Android.Gms.Cast.Framework.CastContext.Connecting:
						return CastState.Connecting;
					case global::Android.Gms.Cast.Framework.CastContext.NotConnected:
						return CastState.NotConnected;
					default:
						return CastState.NoDevicesAvailable;
				}
			}
		}

		public string CommunicationNamespace { get; set; }

		public IMediaStatusInfo CurrentMediaStatusInfo { get; private set; }

		/// <summary>
		/// Without a session there is no client, and both CurrentTime and TotalTime read 0.
		/// </summary>
		public long CurrentTime => RemoteMediaClient?.ApproximateStreamPosition ?? 0;

		/// <summary>
		/// Read only in AttachSession, so a change takes effect with the next attached session.
		/// </summary>
		public long MediaProgressUpdatePeriod { get; set; } = ChromecastConstants.MEDIA_PROGRESS_UPDATE_PERIOD_MS;

		public long TotalTime => RemoteMediaClient?.StreamDuration ?? 0;

		/// <summary>
		/// Null when the cast framework can't be had (e.g. no Play services), and casting is off.
		/// </summary>
		private CastContext CastContext
		{
			get
			{
				if (castContext == null)
				{
					try
					{
						// Getting the shared instance can throw when the framework is unavailable;
						// the session listener is added only after it succeeds.
						castContext = CastContext.GetSharedInstance(applicationContext);
						castContext.SessionManager.AddSessionManagerListener(sessionManagerListener);
					}
					catch (Exception exception)
					{
						ChromecastLogs.LogError("CastContext unavailable: " + exception.Message);
					}
				}
				// Null after a failure; every caller checks for that.
				return castContext;
			}
		}

		private RemoteMediaClient RemoteMediaClient => castSession?.RemoteMediaClient;

		public void Connect(string chromecastId)
		{
			// Without the framework Connect does nothing and raises no event.
			if (CastContext == null)
				return;

			// The device is looked up by id among the media router's known routes; once a route is
			// selected, the resulting session events arrive through sessionManagerListener.
			var router = MediaRouter.GetInstance(applicationContext);
			foreach (var route in router.Routes)
			{
				if (route.Id == chromecastId)
				{
					router.SelectRoute(route);
					return;
				}
			}
			// An unknown id is reported through the same event as a failed start, with the
			// ApplicationNotFound code.
			ChromecastLogs.LogWarning("Connect: no Chromecast " + chromecastId);
			SessionFailedToStart(CastStatusCodes.ApplicationNotFound);
		}

		public IChromecastButton CreateChromecastButton()
		{
			// Without the framework a fake button is returned, so UI code can still place a
			// button.
			return CastContext != null ? new ChromecastButton() : new FakeChromecastButton();
		}

		public void Disconnect(bool killReceiverApp)
		{
			// Without the framework nothing happens and no event is raised.
			CastContext?.SessionManager.EndCurrentSession(killReceiverApp);
		}

		/// <summary>
		/// The task is discarded, so neither the result nor any exception is observed.
		/// </summary>
		public void LoadMedia(IMediaData mediaData) => _ = LoadMediaAsync(mediaData);

		public Task<ChromecastResult> LoadMediaAsync(IMediaData mediaData) => LoadMediaAsync(mediaData, new LoadMediaOptions());

		public void LoadMedia(IMediaData mediaData, LoadMediaOptions loadMediaOptions) => _ = LoadMediaAsync(mediaData, loadMediaOptions);

		public Task<ChromecastResult> LoadMediaAsync(IMediaData mediaData, LoadMediaOptions loadMediaOptions)
		{
			// The client is read once, so the null check and the load use the same object.
			var client = RemoteMediaClient;
			if (client == null)
				return Task.FromResult(ChromecastResult.NotConnected);

			var metadata = new MediaMetadata(ToNativeMediaType(mediaData.MediaType));
			// Each key's enum name becomes a Cast metadata key; the lookbehind stops an underscore
			// before the first capital, so Title becomes TITLE.
			foreach (var entry in mediaData.CreateRawMetaData())
			{
				// MetadataKey.AlbumArtist → "com.google.android.gms.cast.metadata.ALBUM_ARTIST".
				metadata.PutString("com.google.android.gms.cast.metadata." + Regex.Replace(entry.Key.ToString(), "(?<!^)([A-Z])", "_$1").ToUpperInvariant(), entry.Value);
			}

			var builder = new MediaInfo.Builder(mediaData.Content)
				.SetContentType(mediaData.ContentType)
				.SetStreamType(ToNativeStreamType(mediaData.StreamType))
				.SetMetadata(metadata);
			// Custom data has to be JSON object text; invalid text makes the JSONObject
			// constructor throw out of this method before any task is returned.
			if (!string.IsNullOrEmpty(mediaData.CustomData))
				builder.SetCustomData(new Org.Json.JSONObject(mediaData.CustomData));

			var options = new MediaLoadOptions.Builder()
				.SetAutoplay(loadMediaOptions.AutoPlay)
				.SetPlayPosition(loadMediaOptions.PlayPosition)
				.Build();
			return ToResult(client.Load(builder.Build(), options));
		}

		public void Pause() => _ = PauseAsync();

		public Task<ChromecastResult> PauseAsync() => Command(client => client.Pause());

		public void Play() => _ = PlayAsync();

		public Task<ChromecastResult> PlayAsync() => Command(client => client.Play());

		public void SeekTo(long progressMs) => _ = SeekToAsync(progressMs);

		public Task<ChromecastResult> SeekToAsync(long progressMs) => Command(client => client.Seek(progressMs));

		public void SendMessage(string message) => _ = SendMessageAsync(message);

		public Task<ChromecastResult> SendMessageAsync(string message)
		{
			// Sending needs both a session and a namespace; a connected session with no namespace
			// also answers NotConnected.
			if (castSession == null || CommunicationNamespace == null)
				return Task.FromResult(ChromecastResult.NotConnected);
			return ToResult(castSession.SendMessage(CommunicationNamespace, message));
		}

		public void Stop() => _ = StopAsync();

		public Task<ChromecastResult> StopAsync() => Command(client => client.Stop());

		/// <summary>
		/// Maps a Cast status code to the library's result; unknown codes are UnknownError.
		/// </summary>
		private static ChromecastResult ToChromecastResult(int statusCode)
		{
			// Each Cast status code maps to the result of the same meaning; Canceled becomes
			// Cancelled.
			switch (statusCode)
			{
				case CastStatusCodes.Success: return ChromecastResult.Success;
				case CastStatusCodes.ApplicationNotFound: return ChromecastResult.ApplicationNotFound;
				case CastStatusCodes.ApplicationNotRunning: return ChromecastResult.ApplicationNotRunning;
				case CastStatusCodes.AuthenticationFailed: return ChromecastResult.AuthenticationFailed;
				case CastStatusCodes.Canceled: return ChromecastResult.Cancelled;
				case CastStatusCodes.DeviceConnectionSuspended: return ChromecastResult.DeviceConnectionSuspended;
				case CastStatusCodes.ErrorServiceCreationFailed: return ChromecastResult.ErrorServiceCreationFailed;
				case CastStatusCodes.ErrorServiceDisconnected: return ChromecastResult.ErrorServiceDisconnected;
				case CastStatusCodes.ErrorStoppingServiceFailed: return ChromecastResult.ErrorStoppingServiceFailed;
				case CastStatusCodes.Failed: return ChromecastResult.Failed;
				case CastStatusCodes.InternalError: return ChromecastResult.InternalError;
				case CastStatusCodes.Interrupted: return ChromecastResult.Interrupted;
				case CastStatusCodes.InvalidRequest: return ChromecastResult.InvalidRequest;
				case CastStatusCodes.MessageSendBufferTooFull: return ChromecastResult.MessageSendBufferTooFull;
				case CastStatusCodes.MessageTooLarge: return ChromecastResult.MessageTooLarge;
				case CastStatusCodes.NetworkError: return ChromecastResult.NetworkError;
				case CastStatusCodes.NotAllowed: return ChromecastResult.NotAllowed;
				case CastStatusCodes.Replaced: return ChromecastResult.Replaced;
				case CastStatusCodes.Timeout: return ChromecastResult.Timeout;
				default: return ChromecastResult.UnknownError;
			}
		}

		/// <summary>
		/// Any media type not listed is sent as generic.
		/// </summary>
		private static int ToNativeMediaType(MediaType mediaType)
		{
			switch (mediaType)
			{
				case MediaType.Movie: return MediaMetadata.MediaTypeMovie;
				case MediaType.MusicTrack: return MediaMetadata.MediaTypeMusicTrack;
				case MediaType.Photo: return MediaMetadata.MediaTypePhoto;
				case MediaType.TvShow: return MediaMetadata.MediaTypeTvShow;
				default: return MediaMetadata.MediaTypeGeneric;
			}
		}

		/// <summary>
		/// Any stream type not listed is sent as invalid.
		/// </summary>
		private static int ToNativeStreamType(StreamType streamType)
		{
			switch (streamType)
			{
				case StreamType.Buffered: return MediaInfo.StreamTypeBuffered;
				case StreamType.Live: return MediaInfo.StreamTypeLive;
				case StreamType.None: return MediaInfo.StreamTypeNone;
				default: return MediaInfo.StreamTypeInvalid;
			}
		}

		private static Task<ChromecastResult> ToResult(PendingResult pendingResult)
		{
			// Continuations run asynchronously, so code awaiting the task does not run inside the
			// Cast result callback.
			var tcs = new TaskCompletionSource<ChromecastResult>(TaskCreationOptions.RunContinuationsAsynchronously);
			// The Cast result is read through IResult for its status code; TrySetResult ignores
			// any later callback for the same request.
			pendingResult.SetResultCallback(new ResultCallback(result => tcs.TrySetResult(ToChromecastResult(((IResult)result).Status.StatusCode))));
			return tcs.Task;
		}

		private void AttachSession()
		{
			// Whatever was attached before is detached first, so a resumed or restarted session
			// never leaves the old session's listeners registered.
			DetachSession();
			// Only reached from session events, which arrive only after the listener was added to
			// a non-null cast context.
			castSession = CastContext.SessionManager.CurrentCastSession;
			if (castSession == null)
				return;
			castSession.RemoteMediaClient.RegisterCallback(remoteMediaClientCallback);
			// Progress is reported every MediaProgressUpdatePeriod milliseconds for as long as
			// this session stays attached.
			castSession.RemoteMediaClient.AddProgressListener(progressListener, MediaProgressUpdatePeriod);
			// With no namespace set, no message callback is registered, and MessageReceived stays
			// silent.
			if (CommunicationNamespace != null)
				castSession.SetMessageReceivedCallbacks(CommunicationNamespace, messageReceivedCallback);
		}

		private Task<ChromecastResult> Command(Func<RemoteMediaClient, PendingResult> command)
		{
			var client = RemoteMediaClient;
			// Shared by Play, Pause, Stop and Seek: no session gives an already-completed
			// NotConnected task, otherwise the command's pending result is awaited.
			return client == null ? Task.FromResult(ChromecastResult.NotConnected) : ToResult(command(client));
		}

		private void DetachSession()
		{
			if (castSession == null)
				return;
			// Removes exactly what AttachSession added, using the same listener objects.
			castSession.RemoteMediaClient.UnregisterCallback(remoteMediaClientCallback);
			castSession.RemoteMediaClient.RemoveProgressListener(progressListener);
			if (CommunicationNamespace != null)
				castSession.RemoveMessageReceivedCallbacks(CommunicationNamespace);
			// Cleared last, so RemoteMediaClient reads null only after the listeners are gone.
			castSession = null;
		}

		private void OnMediaStatusUpdated()
		{
			// The status can be null, for example before anything is loaded; then no snapshot is
			// made and no event is raised.
			var status = RemoteMediaClient?.MediaStatus;
			if (status == null)
				return;

			var info = new MediaStatusInfo { CurrentCustomData = status.CustomData?.ToString() };
			info.SetPlayerStateFromNativeType(status.PlayerState);
			info.SetPlayerIdleReasonFromNativeType(status.IdleReason);
			// Stored before the event is raised, so handlers that read CurrentMediaStatusInfo see
			// the new value.
			CurrentMediaStatusInfo = info;
			MediaStatusUpdated(info);
		}

		/// <summary>
		/// Hands the result of a pending cast request to an action.
		/// </summary>
		private class ResultCallback : Java.Lang.Object, IResultCallback
		{
			/// <summary>
			/// Runs once for each result the Cast request delivers.
			/// </summary>
			private readonly Action<Java.Lang.Object> action;

			public ResultCallback(Action<Java.Lang.Object> action)
			{
				this.action = action;
			}

			public void OnResult(Java.Lang.Object result)
			{
				action(result);
			}
		}
	}
}
