/*
 * Parses a GPlaylistItem into a Model.TunableTrack. The song fields are filled by the shared
 * Track.FillModel, then the playback link, offset, position, start time and the pre_messaging
 * entries are added on top.
 */
using System;
using System.Globalization;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model.Parser
{
	class TunableTrack : Track
	{
		public virtual Model.TunableTrack Parse(GPlaylistItem proto)
		{
			var model = new Model.TunableTrack();
			FillModel(proto.song, model);

			// The link starts as song_link when that is specified. It is replaced by the first
			// mime-type entry's uncut link when that is specified and non-empty, and stays null if
			// neither applies.
			string link = null;

			if (proto.song_linkSpecified)
			{
				link = proto.song_link;
			}

			if (proto.offset_secSpecified)
			{
				model.Offset = new TimeSpan(0, 0, proto.offset_sec);
			}

			if (proto.mime_type_link.Count != 0)
			{
				var mimeTypeLink = proto.mime_type_link[0];

				if (mimeTypeLink.uncut_linkSpecified && !string.IsNullOrEmpty(mimeTypeLink.uncut_link))
				{
					link = mimeTypeLink.uncut_link;
				}
			}

			model.Link = link;
			model.Position = proto.song_position;

			if (!string.IsNullOrEmpty(proto.start_time))
			{
				// Read with the invariant culture, so the result does not depend on the device
				// locale; an unreadable string throws.
				model.StartTime = Convert.ToDateTime(proto.start_time, CultureInfo.InvariantCulture);
			}

			foreach (var message in proto.pre_messaging)
			{
				try
				{
					model.Messages.Add(new MessagingTrack
					{
						Id = model.Position + message.id,
						BackendId = message.id,
						Link = message.mime_type_link[0].link,
						Duration = message.duration_sec
					});
				}
				catch (Exception)
				{
				}
			}

			return model;
		}
	}
}
