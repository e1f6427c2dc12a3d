/*
 * Maps a GSong proto onto a Model.Track. Parse creates the model and hands it to the static
 * FillModel. Subclasses such as TunableTrack reuse FillModel to fill their own track models before
 * adding further fields.
 */
using System;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Request;

namespace Communication.Wellelor.Model.Parser
{
	class Track
	{
		public virtual Model.Track Parse(GSong proto)
		{
			var model = new Model.Track();
			FillModel(proto, model);
			return model;
		}

		protected static void FillModel(GSong proto, Model.Track model)
		{
			model.Id = proto.id;
			model.Title = proto.title;
			// The seconds value is normalised into a TimeSpan, e.g. 245 gives 00:04:05.
			model.Duration = new TimeSpan(0, 0, proto.duration_sec);
			model.Label = proto.label;
			// Without the Specified flag, the status is LikeStatus.Unspecified rather than the
			// proto's default value.
			model.LikeStatus = proto.like_statusSpecified ? proto.like_status.ToWellelorLikeStatus() : LikeStatus.Unspecified;
			model.ArtistDisplayWithIds = proto.artist_display_with_ids;
			model.ArtistDisplayWithNames = proto.artist_display_with_names;
			model.InfoNotAvailable = proto.info_not_available;

			if (0 < proto.artist.Count)
			{
				var artistParser = new Artist();

				foreach (var artist in proto.artist)
				{
					var modelArtist = artistParser.Parse(artist);

					// Artists marked info-not-available are dropped, so Artists can hold fewer
					// entries than the proto list.
					if (!modelArtist.InfoNotAvailable)
					{
						model.Artists.Add(modelArtist);
					}
				}
			}

			if (proto.album != null)
			{
				model.Album = new Album().Parse(proto.album);
			}
		}
	}
}
