/*
 * Builds a Model.Channel from a GChannel protobuf message. Plain fields are copied directly, enum
 * values are mapped through ProtobufUtil, and nested messages are handed to their own parsers:
 * MetaChannelInfoParser, Programmer, Genre, Resource, ChannelFilterTag and AnalyticsDataParser. An
 * optional part is set only when the proto holds it; otherwise the model keeps its default. Each
 * call creates a new model, and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using Request = Communication.Wellelor.Request;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
	/// <summary>
	/// Channel parser.
	/// </summary>
	class Channel
	{
		#region Methods

		/// <summary>
		/// Parse the specified proto.
		/// </summary>
		/// <param name="proto">Proto.</param>
		public virtual Model.Channel Parse(GChannel proto)
		{
			// Create Model
			Model.Channel channel = new Model.Channel();

			// Get all differents info

			// Main info 
			channel.Id = proto.id;
			channel.Name = proto.name;
			channel.NameHighlightCoordinates = ParserHelper.RetrieveHighlightCoordinates(proto.name_highlight_coordinates);
			channel.Number = proto.number;
			channel.CuratorNames = proto.curator_names;
			channel.ChannelDescription = proto.description;
			channel.ChannelType = Request.ProtobufUtil.ToWellelorChannelType(proto.channel_type);

			// Convert Channel Qualifiers
			if (proto.channel_qualifiers.Count > 0)
			{
				foreach(var item in proto.channel_qualifiers)
				{
					GChannelQualifier.Enum channelQualifier;

					// The match ignores case, and strings that match no enum member are skipped
					// without error.
					if(Enum.TryParse(item, true, out channelQualifier))
					{
						// The bitwise OR adds each recognised qualifier to the ones already set
						// instead of replacing them, so qualifiers mapping to A and B give A | B.
						channel.ChannelQualifiers |= Request.ProtobufUtil.ToWellelorChannelQualifiers(channelQualifier);
					}
				}
			}

			// MetaChannelInfo
			if (proto.meta_channel_info != null)
			{
				var metaChannelInfo = new MetaChannelInfoParser().Parse(proto.meta_channel_info);
				channel.MetaChannelInfo = metaChannelInfo;
			}
			// Programmer 
			if (proto.programmer != null)
			{
				var programmer = new Programmer().Parse(proto.programmer);
				channel.Programmer = programmer;
			}

			// Extra info

			// Genre
			if (proto.genre != null)
			{
				var genre = new Genre().Parse(proto.genre);
				// Only the genre's Id is kept on the channel, not the parsed genre model.
				channel.GenreId = genre.Id;
			}

			// Like Status
			channel.LikeStatus = proto.like_statusSpecified ? Request.ProtobufUtil.ToWellelorLikeStatus(proto.like_status) : LikeStatus.Unspecified;

			// IsSmart
			if (proto.is_smart_from_favoritesSpecified == true)
			{
				// BooleanValue has three states, so a field the proto leaves unset stays apart
				// from an explicit false.
				channel.IsSmart = proto.is_smart_from_favorites ? BooleanValue.True : BooleanValue.False;
			}

			// HasRelatedChannels
			if (proto.has_related_channelsSpecified == true)
			{
				channel.HasRelatedChannels = proto.has_related_channels ? BooleanValue.True : BooleanValue.False;
			}

			// Resource/Icons
			if (proto.resource != null)
			{
				channel.Icons = new Resource().Parse(proto.resource);
			}

			#region VibeTag

			// One mapper instance is reused for every tag, and its Parse also walks each tag's
			// children.
			ChannelFilterTag vibeTagMapper = new ChannelFilterTag();
			foreach (var vibeTag in proto.vibeTag)
			{
				channel.ChannelFilterTags.Add(vibeTagMapper.Parse(vibeTag));
			}

			#endregion

			// Ad Genres
			if (proto.ad_genres != null)
			{
				// A new list replaces any existing one, and entries are copied one at a time into
				// it.
				channel.Genres = new List<string>();

				foreach (string adGenre in proto.ad_genres)
				{
					channel.Genres.Add(adGenre);
				}
			}

            // AnalyticsData
            if((proto.channel_analytics_data != null) && (proto.channel_analytics_data.Count > 0))
            {
                // Analytics are parsed only when the list has entries; an empty list leaves
                // AnalyticsData unset.
                var analyticsData = new AnalyticsDataParser().Parse(proto.channel_analytics_data);
                channel.AnalyticsData = analyticsData;
            }

			return channel;
		}

		#endregion
	}
}
