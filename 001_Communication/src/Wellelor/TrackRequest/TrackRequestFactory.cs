/*
 * Creates per-channel track requests that share the factory's request manager and clock. A
 * TrackRequest keeps the tune token and last position between calls, and each reply updates that
 * state for the next call to read, so its GetTracks calls must run one after another. Replies
 * arrive through the manager's promise and are adapted into a Task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Communication.Exceptions;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request.Implementation;
using Cyrodor.UI.Utils;

namespace Communication.Wellelor.TrackRequest
{
	internal class TrackRequestFactory : ITrackRequestFactory
	{
		private readonly IRequestManager requestManager;
		private readonly ISystemTimeProvider timeProvider;

		public TrackRequestFactory(IRequestManager requestManager, ISystemTimeProvider timeProvider)
		{
			// The null checks happen here, because TrackRequest's own constructor does not check
			// its arguments.
			this.requestManager = requestManager ?? throw new ArgumentNullException(nameof(requestManager));
			this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
		}

		public ITrackRequest CreateTrackRequest(String channelId, AudioQuality audioQuality,
			IEnumerable<DataOption> tuneDataOptions, IEnumerable<DataOption> nextDataOptions)
		{
			return new TrackRequest(requestManager, timeProvider, channelId, audioQuality, tuneDataOptions, nextDataOptions);
		}

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// The first GetTracks tunes the channel; each later one asks for the tracks after the last
	/// one handed out, with the tune token of that session.
	/// </summary>
	internal class TrackRequest : ITrackRequest
	{
		private readonly IRequestManager requestManager;
		private readonly ISystemTimeProvider timeProvider;
		private readonly IEnumerable<DataOption> tuneDataOptions;
		private readonly IEnumerable<DataOption> nextDataOptions;
		/// <summary>
		/// Stays null until a reply arrives. While it is null, GetTracks tunes the channel instead
		/// of asking for next tracks.
		/// </summary>
		private string tuneToken;
		/// <summary>
		/// The Position of the last next track received. It keeps its earlier value when a newer
		/// reply has no next tracks.
		/// </summary>
		private string lastPosition;

		public TrackRequest(IRequestManager requestManager, ISystemTimeProvider timeProvider, string channelId, AudioQuality audioQuality,
			IEnumerable<DataOption> tuneDataOptions, IEnumerable<DataOption> nextDataOptions)
		{
			this.requestManager = requestManager;
			this.timeProvider = timeProvider;
			this.tuneDataOptions = tuneDataOptions;
			this.nextDataOptions = nextDataOptions;
			ChannelId = channelId;
			AudioQuality = audioQuality;
		}

		public AudioQuality AudioQuality { get; }

		public String ChannelId { get; }

		public Task<TuneSession> GetTracks(NextTrackAction action = NextTrackAction.Next)
		{
			Request.BaseRequest request;
			// If the first request fails, tuneToken stays null, so the next call tunes again.
			if (tuneToken == null)
			{
				request = new TuneStation
				{
					ChannelId = ChannelId,
					AudioQuality = AudioQuality,
					DataOptions = tuneDataOptions,
					NextItemNbr = CommunicationConstants.NBR_NEXT_ITEMS,
					PreviousItemNbr = CommunicationConstants.NBR_PREVIOUS_ITEMS,
					Time = timeProvider.Now()
				};
			}
			else
			{
				// The action argument is used only in this branch; a tune request ignores it.
				request = new GetNextTracks
				{
					TuneToken = tuneToken,
					Action = action,
					DataOptions = nextDataOptions,
					NextItemNbr = CommunicationConstants.NBR_NEXT_ITEMS,
					PreviousItemNbr = CommunicationConstants.NBR_PREVIOUS_ITEMS,
					Position = lastPosition,
					Time = timeProvider.Now()
				};
			}

			// The TaskCompletionSource turns the promise's callbacks into a Task. TrySet… does not
			// throw if a result has already been set.
			var result = new TaskCompletionSource<TuneSession>();
			Promise<DataModel, Error> promise = requestManager.QueueRequest(request);
			promise.OnThen += model =>
			{
				// Both request kinds are expected to answer with a TuneStationAnswer, and its
				// token replaces the one held before.
				var tuneSession = ((TuneStationAnswer)model).TuneSession;
				tuneToken = tuneSession.Token;
				// Next tracks with positions p1, p2 and p3 set lastPosition to p3. A null lineup,
				// or one with no next tracks, keeps the previous value.
				lastPosition = tuneSession.TrackLineup?.NextTracks.LastOrDefault()?.Position ?? lastPosition;
				result.TrySetResult(tuneSession);
			};
			// The Error is wrapped in a WellelorRequestException so that callers awaiting the task
			// get an exception.
			promise.OnOtherwise += error => result.TrySetException(new WellelorRequestException(error));
			return result.Task;
		}

		public void Dispose()
		{
		}
	}
}
