using System.Globalization;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Request;
using static Communication.Wellelor.Request.ProtobufUtil;

namespace Communication.Wellelor.Model
{
	/// <summary>
	/// Describes how the player was tuned (who requested it) and what happened while it was playing.
	/// </summary>
	public class SongPlayLogEvent : BasePlayLogEvent
	{
		#region Constructors

		public SongPlayLogEvent()
			: base()
		{
		}
		#endregion



		#region Public Properties

		/// <summary>
		/// Converted to its protobuf form in AddToProto.
		/// </summary>
		public AudioQuality AudioQuality { get; set; }

		// Actual time the song was played
		public int DurationPlayed { get; set; }

		// Expected time the song should have been played
		public int ExpectedDurationPlayed { get; set; }

		public bool IsMessaging { get; set; }

		public NextTrackAction NextSongActionType { get; set; }

		public PlayoutAction PlayoutAction { get; set; }

		/// <summary>
		/// DurationPlayed, ExpectedDurationPlayed and SongDuration are sent as-is, so they must use
		/// the same unit.
		/// </summary>
		public int SongDuration { get; set; }

		public string SongId { get; set; }

		#endregion

		#region Internal and Private Methods and Operators

		/// <summary>
		/// Adds this event to the batch request, turning client enums into their protobuf values.
		/// </summary>
		public override void AddToProto(LogPlayEventsRequest proto)
		{
			// ClientTime is formatted with the invariant culture and no time zone, e.g.
			// 2020-01-31T14:05:09, so the device locale cannot change the text.
			proto.song_play_log_events.Add(new GSongPlayLogEvent()
			{
				tuned_token = TunedToken,
				current_time = ClientTime.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
				song_id = SongId,
				song_duration = SongDuration,
				duration_played = DurationPlayed,
				expected_duration_played = ExpectedDurationPlayed,
				is_messaging = IsMessaging,
				next_song_action_type = NextSongActionType.ToProtoNextTracksAction(),
				playout_action = PlayoutAction.ToProtoPlayoutAction(),
				audio_quality = AudioQuality.ToProtoAudioQuality(),
				play_session_id = PlaySessionId
			});
		}
		#endregion
	}
}
