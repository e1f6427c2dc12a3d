/*
 * Converts values between the service API's protobuf types and the client's model types. Most of
 * the work is done by switch-based enum mappers in both directions, next to a few builders that
 * assemble request messages and a reflection-based dumper that renders any protobuf message as
 * indented text. Every enum mapper sends a value it has no case for to a fixed fallback instead of
 * throwing, so a round trip is not always the identity. The static converters need no instance.
 * The virtual instance converters can be overridden, and ToProtoQuery and ToProtoParam reach them
 * through virtual calls, so an override also changes the messages those two build. The only state
 * is the injected time provider, which is read when paging parameters are built, to stamp the
 * client time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Communication.Wellelor.Model;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;
using GAudioQuality = com.cyrodor.wellelor.api.proto.GAudioQuality;
using GChannelQualifier = com.cyrodor.wellelor.api.proto.GChannelQualifier;
using GChannelType = com.cyrodor.wellelor.api.proto.GChannelType;
using GDataOption = com.cyrodor.wellelor.api.proto.GDataOption;
using GEventType = com.cyrodor.wellelor.api.proto.GEventType;
using GLikeableType = com.cyrodor.wellelor.api.proto.GLikeableType;
using GLinkItem = com.cyrodor.wellelor.api.proto.GLinkItem;
using GLoginMode = com.cyrodor.wellelor.api.proto.GLoginMode;
using GLoginType = com.cyrodor.wellelor.api.proto.GLoginType;
using GLyricsAvailabilityStatus = com.cyrodor.wellelor.api.proto.GLyricsAvailabilityStatus;
using GMarketingMailingListName = com.cyrodor.wellelor.api.proto.GMarketingMailingListName;
using GNextSongActionType = com.cyrodor.wellelor.api.proto.GNextSongActionType;
using GPlatform = com.cyrodor.wellelor.api.proto.GPlatform;
using GProduct = com.cyrodor.wellelor.api.proto.GProduct;
using GSearchAssetType = com.cyrodor.wellelor.api.proto.GSearchAssetType;
using GSessionFlag = com.cyrodor.wellelor.api.proto.GSessionFlag;
using GSortCriteria = com.cyrodor.wellelor.api.proto.GSortCriteria;
using GSortOrder = com.cyrodor.wellelor.api.proto.GSortOrder;
using GSubscriptionPlan = com.cyrodor.wellelor.api.proto.GSubscriptionPlan;
using GSubscriptionType = com.cyrodor.wellelor.api.proto.GSubscriptionType;
using GVibeCategoryTagCode = com.cyrodor.wellelor.api.proto.GVibeCategoryTagCode;
using Option = Communication.Wellelor.Request.Parameters.PaginatedListOption;
using MetadataType = com.cyrodor.wellelor.api.proto.GMetadataListQuery.Type;
using DataMatcher = com.cyrodor.wellelor.api.proto.SearchMetadataRequest.ResultDataMatcher;
using ChannelCataloType = com.cyrodor.wellelor.api.proto.GChannelCatalog.Type;
using GChannelCatalogProto = com.cyrodor.wellelor.api.proto.GChannelCatalog;
using GPremiumTrialType = com.cyrodor.wellelor.api.proto.GPremiumTrialType;
using GReferrer = com.cyrodor.wellelor.api.proto.GReferrer;

namespace Communication.Wellelor.Request
{
    /// <summary>
    /// Holds a mix of static converters, called on the type directly, and virtual instance
    /// converters that depend on an instance only because ToProtoParam needs the time provider and
    /// because a subclass may replace a mapping.
    /// </summary>
    internal class ProtobufUtilImpl
    {
        /// <summary>
        /// Source of the current time. In this class only ToProtoParam reads it, to fill
        /// client_time, so that method's output depends on when it is called as well as on its
        /// input.
        /// </summary>
        private readonly Cyrodor.UI.Utils.ISystemTimeProvider timeProvider;

        #region Public Constructors

        /// <summary>
        /// Takes the time provider that ToProtoParam will read for every paginated request; the
        /// instance keeps it for its whole lifetime.
        /// </summary>
        public ProtobufUtilImpl(Cyrodor.UI.Utils.ISystemTimeProvider timeProvider)
        {
            // A null provider is rejected here, so it fails at construction rather than at the
            // first paging call, and ToProtoParam can call the provider without its own check.
            if (timeProvider == null)
            {
                throw new ArgumentNullException("timeProvider");
            }

            this.timeProvider = timeProvider;
        }

        #endregion Public Constructors

        #region Public Enum Converter

        /// <summary>
        /// Maps the proto audio quality to the model's. The proto low level is the model's Normal,
        /// and any value outside the three listed cases also becomes Normal. ToProtoAudioQuality is
        /// the reverse with the matching fallback, so Normal, High and Ultra survive a round trip
        /// unchanged.
        /// </summary>
        public static AudioQuality ToWellelorAudioQuality(com.cyrodor.wellelor.api.proto.GAudioQuality.Enum audioQuality)
        {
            switch (audioQuality)
            {
                // low and Normal name the same level; keep this pair in step with the Normal case
                // of ToProtoAudioQuality.
                case GAudioQuality.Enum.low:
                    return AudioQuality.Normal;
                case GAudioQuality.Enum.high:
                    return AudioQuality.High;
                case GAudioQuality.Enum.ultra:
                    return AudioQuality.Ultra;
                // An unrecognized proto level is read as Normal, the same result as an explicit
                // low, so a caller cannot tell the two apart.
                default:
                    return AudioQuality.Normal;
            }
        }

        /// <summary>
        /// Only two qualifiers have cases. Any other value falls back to None, the same as the
        /// explicit none case, so an unrecognized qualifier reads as no qualifier.
        /// </summary>
        public static ChannelQualifiers ToWellelorChannelQualifiers(com.cyrodor.wellelor.api.proto.GChannelQualifier.Enum channelQualifier)
        {
            switch (channelQualifier)
            {
                case GChannelQualifier.Enum.none:
                    return ChannelQualifiers.None;
                case GChannelQualifier.Enum.exclusive:
                    return ChannelQualifiers.Exclusive;
                default:
                    return ChannelQualifiers.None;
            }
        }

        /// <summary>
        /// Maps the four listed channel types name for name. Any other proto value becomes
        /// Standard, the same as the explicit standard case, so an unrecognized type is seen as an
        /// ordinary channel.
        /// </summary>
        public static ChannelType ToWellelorChannelType(com.cyrodor.wellelor.api.proto.GChannelType.Enum channelType)
        {
            switch (channelType)
            {
                case GChannelType.Enum.standard:
                    return ChannelType.Standard;
                case GChannelType.Enum.vibe:
                    return ChannelType.Vibe;
                case GChannelType.Enum.mix:
                    return ChannelType.Mix;
                case GChannelType.Enum.meta:
                    return ChannelType.Meta;
                default:
                    return ChannelType.Standard;
            }
        }

        /// <summary>
        /// Maps the layout size of a link item. Only double_width yields DoubleWidth; every other
        /// value, listed or not, yields Standard.
        /// </summary>
        public static CustomDimension ToWellelorCustomDimension(
            com.cyrodor.wellelor.api.proto.GLinkItem.GCustomDimension.Enum type)
        {
            switch (type)
            {
                case GLinkItem.GCustomDimension.Enum.standard:
                    return CustomDimension.Standard;
                case GLinkItem.GCustomDimension.Enum.double_width:
                    return CustomDimension.DoubleWidth;
                default:
                    return CustomDimension.Standard;
            }
        }

        /// <summary>
        /// Maps a requested data option from proto to model with one case per option, pairing each
        /// proto name with the model member of the same words in PascalCase. The one exception is
        /// song_lyrics, which becomes ObsoleteSongLyrics. An unlisted value does not fail: it
        /// becomes AlbumArtists, which cannot be told apart from a genuine album_artists option.
        /// </summary>
        public static DataOption ToWellelorDataOption(
            com.cyrodor.wellelor.api.proto.GDataOption.Enum option)
        {
            switch (option)
            {
                // Album text options come first. The later groups cover artists, channels, videos,
                // genres, tracks, images, concerts, karaoke and provider art, but the order inside
                // a switch has no effect on the result.
                case GDataOption.Enum.album_review:
                    return DataOption.AlbumReview;
                case GDataOption.Enum.album_year:
                    return DataOption.AlbumYear;
                case GDataOption.Enum.album_label:
                    return DataOption.AlbumLabel;
                case GDataOption.Enum.album_track_count:
                    return DataOption.AlbumTrackCount;
                case GDataOption.Enum.album_artists:
                    return DataOption.AlbumArtists;
                case GDataOption.Enum.album_like_status:
                    return DataOption.AlbumLikeStatus;
                case GDataOption.Enum.artist_bio:
                    return DataOption.ArtistBio;
                case GDataOption.Enum.artist_related_artists:
                    return DataOption.ArtistRelatedArtists;
                case GDataOption.Enum.artist_channels:
                    return DataOption.ArtistChannels;
                case GDataOption.Enum.artist_like_status:
                    return DataOption.ArtistLikeStatus;
                case GDataOption.Enum.artist_video_count:
                    return DataOption.ArtistVideoCount;
                case GDataOption.Enum.artist_search_link:
                    return DataOption.ArtistSearchLink;
                case GDataOption.Enum.artist_related_karaoke_count:
                    return DataOption.ArtistRelatedKaraokeCount;
                case GDataOption.Enum.artist_related_karaoke_pack_count:
                    return DataOption.ArtistRelatedKaraokePackCount;
                case GDataOption.Enum.artist_related_karaoke_ids:
                    return DataOption.ArtistRelatedKaraokeIds;
                case GDataOption.Enum.artist_related_karaoke_pack_ids:
                    return DataOption.ArtistRelatedKaraokePackIds;
                case GDataOption.Enum.channel_description:
                    return DataOption.ChannelDescription;
                case GDataOption.Enum.channel_artists_description:
                    return DataOption.ChannelArtistsDescription;
                case GDataOption.Enum.channel_programmer:
                    return DataOption.ChannelProgrammer;
                case GDataOption.Enum.channel_favorites_summary:
                    return DataOption.ChannelFavoritesSummary;
                case GDataOption.Enum.channel_recent_tracks:
                    return DataOption.ChannelRecentTracks;
                case GDataOption.Enum.channel_genre:
                    return DataOption.ChannelGenre;
                case GDataOption.Enum.channel_like_status:
                    return DataOption.ChannelLikeStatus;
                case GDataOption.Enum.channel_smart_status:
                    return DataOption.ChannelSmartStatus;
                case GDataOption.Enum.channel_short_description:
                    return DataOption.ChannelShortDescription;
                case GDataOption.Enum.channel_is_smart_enabled:
                    return DataOption.ChannelIsSmartEnabled;
                case GDataOption.Enum.current_channel:
                    return DataOption.CurrentChannel;
                case GDataOption.Enum.vibe_channel_tags:
                    return DataOption.VibeChannelTags;
                case GDataOption.Enum.video_artists:
                    return DataOption.VideoArtists;
                case GDataOption.Enum.video_like_status:
                    return DataOption.VideoLikeStatus;
                case GDataOption.Enum.video_cover_small:
                    return DataOption.VideoCoverSmall;
                case GDataOption.Enum.video_cover_medium:
                    return DataOption.VideoCoverMedium;
                case GDataOption.Enum.video_cover_large:
                    return DataOption.VideoCoverLarge;
                case GDataOption.Enum.video_playlist_cover_small:
                    return DataOption.VideoPlaylistCoverSmall;
                case GDataOption.Enum.video_playlist_cover_medium:
                    return DataOption.VideoPlaylistCoverMedium;
                case GDataOption.Enum.video_playlist_cover_large:
                    return DataOption.VideoPlaylistCoverLarge;
                case GDataOption.Enum.genre_channels:
                    return DataOption.GenreChannels;
                case GDataOption.Enum.track_artists:
                    return DataOption.TrackArtists;
                case GDataOption.Enum.track_album:
                    return DataOption.TrackAlbum;
                case GDataOption.Enum.track_like_status:
                    return DataOption.TrackLikeStatus;
                case GDataOption.Enum.track_lyrics_availability:
                    return DataOption.TrackLyricsAvailability;
                case GDataOption.Enum.track_search_link:
                    return DataOption.TrackSearchLink;
                case GDataOption.Enum.profile_favorites_summary:
                    return DataOption.ProfileFavoritesSummary;
                // From here most options come in small, medium and large variants. Each size is a
                // separate enum member with its own case, so adding a size takes one case here and
                // one in ToProtoDataOption.
                case GDataOption.Enum.album_cover_small:
                    return DataOption.AlbumCoverSmall;
                case GDataOption.Enum.album_cover_medium:
                    return DataOption.AlbumCoverMedium;
                case GDataOption.Enum.album_cover_large:
                    return DataOption.AlbumCoverLarge;
                case GDataOption.Enum.album_cover_border_small:
                    return DataOption.AlbumCoverBorderSmall;
                case GDataOption.Enum.album_cover_border_medium:
                    return DataOption.AlbumCoverBorderMedium;
                case GDataOption.Enum.album_cover_border_large:
                    return DataOption.AlbumCoverBorderLarge;
                case GDataOption.Enum.artist_pic_small:
                    return DataOption.ArtistPicSmall;
                case GDataOption.Enum.artist_pic_medium:
                    return DataOption.ArtistPicMedium;
                case GDataOption.Enum.artist_pic_large:
                    return DataOption.ArtistPicLarge;
                case GDataOption.Enum.artist_pic_border_small:
                    return DataOption.ArtistPicBorderSmall;
                case GDataOption.Enum.artist_pic_border_medium:
                    return DataOption.ArtistPicBorderMedium;
                case GDataOption.Enum.artist_pic_border_large:
                    return DataOption.ArtistPicBorderLarge;
                case GDataOption.Enum.channel_icon_small:
                    return DataOption.ChannelIconSmall;
                case GDataOption.Enum.channel_icon_medium:
                    return DataOption.ChannelIconMedium;
                case GDataOption.Enum.channel_icon_large:
                    return DataOption.ChannelIconLarge;
                // channel_icon_large_wide is the only wide variant among the channel icons, and it
                // maps to its own model member rather than to ChannelIconLarge.
                case GDataOption.Enum.channel_icon_large_wide:
                    return DataOption.ChannelIconLargeWide;
                case GDataOption.Enum.genre_icon_small:
                    return DataOption.GenreIconSmall;
                case GDataOption.Enum.genre_icon_medium:
                    return DataOption.GenreIconMedium;
                case GDataOption.Enum.genre_icon_large:
                    return DataOption.GenreIconLarge;

                case GDataOption.Enum.genre_icon_label_small:
                    return DataOption.GenreIconLabelSmall;
                case GDataOption.Enum.genre_icon_label_medium:
                    return DataOption.GenreIconLabelMedium;
                case GDataOption.Enum.genre_icon_label_large:
                    return DataOption.GenreIconLabelLarge;
                case GDataOption.Enum.genre_silhouette_small:
                    return DataOption.GenreSilhouetteSmall;
                case GDataOption.Enum.genre_silhouette_medium:
                    return DataOption.GenreSilhouetteMedium;
                case GDataOption.Enum.genre_silhouette_large:
                    return DataOption.GenreSilhouetteLarge;
                case GDataOption.Enum.programmer_pic_border_small:
                    return DataOption.ProgrammerPicBorderSmall;
                case GDataOption.Enum.programmer_pic_border_medium:
                    return DataOption.ProgrammerPicBorderMedium;
                case GDataOption.Enum.programmer_pic_border_large:
                    return DataOption.ProgrammerPicBorderLarge;
                case GDataOption.Enum.programmer_pic_small:
                    return DataOption.ProgrammerPicSmall;
                case GDataOption.Enum.programmer_pic_medium:
                    return DataOption.ProgrammerPicMedium;
                case GDataOption.Enum.programmer_pic_large:
                    return DataOption.ProgrammerPicLarge;
                case GDataOption.Enum.programmer_channels:
                    return DataOption.ProgrammerChannels;
                case GDataOption.Enum.programmer_favorite_bands:
                    return DataOption.ProgrammerFavoriteBands;
                case GDataOption.Enum.programmer_influences:
                    return DataOption.ProgrammerInfluences;
                case GDataOption.Enum.programmer_interests:
                    return DataOption.ProgrammerInterests;
                case GDataOption.Enum.programmer_short_description:
                    return DataOption.ProgrammerShortDescription;
                case GDataOption.Enum.provider_logo_color_small:
                    return DataOption.ProviderLogoColorSmall;
                case GDataOption.Enum.provider_logo_color_medium:
                    return DataOption.ProviderLogoColorMedium;
                case GDataOption.Enum.provider_logo_color_large:
                    return DataOption.ProviderLogoColorLarge;
                case GDataOption.Enum.provider_logo_white_small:
                    return DataOption.ProviderLogoWhiteSmall;
                case GDataOption.Enum.provider_logo_white_medium:
                    return DataOption.ProviderLogoWhiteMedium;
                case GDataOption.Enum.provider_logo_white_large:
                    return DataOption.ProviderLogoWhiteLarge;
                // provider_channels_have_numbers is a flag-like option placed among the provider
                // logos. In ToProtoDataOption it sits among the provider images, so compare the
                // two lists by content, not by position.
                case GDataOption.Enum.provider_channels_have_numbers:
                    return DataOption.ProviderChannelsHaveNumbers;
                case GDataOption.Enum.concert_artists:
                    return DataOption.ConcertArtists;
                case GDataOption.Enum.concert_featured_artists:
                    return DataOption.ConcertFeaturedArtists;
                case GDataOption.Enum.concert_cover_large:
                    return DataOption.ConcertCoverLarge;
                case GDataOption.Enum.concert_cover_medium:
                    return DataOption.ConcertCoverMedium;
                case GDataOption.Enum.concert_cover_portrait_large:
                    return DataOption.ConcertCoverPortraitLarge;
                case GDataOption.Enum.concert_cover_portrait_medium:
                    return DataOption.ConcertCoverPortraitMedium;
                case GDataOption.Enum.concert_cover_portrait_small:
                    return DataOption.ConcertCoverPortraitSmall;
                case GDataOption.Enum.concert_cover_small:
                    return DataOption.ConcertCoverSmall;
                case GDataOption.Enum.concert_like_status:
                    return DataOption.ConcertLikeStatus;
                case GDataOption.Enum.concert_watched_info:
                    return DataOption.ConcertWatchedInfo;
                case GDataOption.Enum.pairing_qr_code_small:
                    return DataOption.PairingQrCodeSmall;
                case GDataOption.Enum.pairing_qr_code_medium:
                    return DataOption.PairingQrCodeMedium;
                case GDataOption.Enum.pairing_qr_code_large:
                    return DataOption.PairingQrCodeLarge;
                case GDataOption.Enum.vibe_category_icon_small:
                    return DataOption.VibeCategoryIconSmall;
                case GDataOption.Enum.vibe_category_icon_medium:
                    return DataOption.VibeCategoryIconMedium;
                case GDataOption.Enum.vibe_category_icon_large:
                    return DataOption.VibeCategoryIconLarge;
                case GDataOption.Enum.karaoke_artists:
                    return DataOption.KaraokeArtists;
                case GDataOption.Enum.karaoke_like_status:
                    return DataOption.KaraokeLikeStatus;
                case GDataOption.Enum.karaoke_purchase_status:
                    return DataOption.KaraokePurchaseStatus;
                case GDataOption.Enum.karaoke_sample:
                    return DataOption.KaraokeSample;
                case GDataOption.Enum.karaoke_pack_karaokes:
                    return DataOption.KaraokePackKaraokes;
                case GDataOption.Enum.karaoke_pack_savings:
                    return DataOption.KaraokePackSavings;
                case GDataOption.Enum.karaoke_related_karaoke_pack:
                    return DataOption.KaraokeRelatedKaraokePack;
                case GDataOption.Enum.karaoke_pack_poster_art_small:
                    return DataOption.KaraokePackPosterArtSmall;
                case GDataOption.Enum.karaoke_pack_poster_art_large:
                    return DataOption.KaraokePackPosterArtLarge;
                case GDataOption.Enum.karaoke_preview_mime_type_link:
                    return DataOption.KaraokePreviewMimeTypeLink;
                case GDataOption.Enum.provider_background_small:
                    return DataOption.ProviderBackgroundSmall;
                case GDataOption.Enum.provider_background_medium:
                    return DataOption.ProviderBackgroundMedium;
                case GDataOption.Enum.provider_background_large:
                    return DataOption.ProviderBackgroundLarge;
                case GDataOption.Enum.provider_splash_screen_small:
                    return DataOption.ProviderSplashScreenSmall;
                case GDataOption.Enum.provider_splash_screen_medium:
                    return DataOption.ProviderSplashScreenMedium;
                case GDataOption.Enum.provider_splash_screen_large:
                    return DataOption.ProviderSplashScreenLarge;

                // The preauthorized offer, operator logo and later karaoke art options follow the
                // same three-size pattern as the images above.
                case GDataOption.Enum.preauthorized_offer_small:
                    return DataOption.PreauthorizedOfferSmall;
                case GDataOption.Enum.preauthorized_offer_medium:
                    return DataOption.PreauthorizedOfferMedium;
                case GDataOption.Enum.preauthorized_offer_large:
                    return DataOption.PreauthorizedOfferLarge;
                // This is the only pair whose names differ. The proto song_lyrics is carried in
                // the model as ObsoleteSongLyrics, and ToProtoDataOption maps it back the same
                // way, so the option survives a round trip.
                case GDataOption.Enum.song_lyrics:
                    return DataOption.ObsoleteSongLyrics;
                case GDataOption.Enum.operator_logo_small:
                    return DataOption.OperatorLogoSmall;
                case GDataOption.Enum.operator_logo_medium:
                    return DataOption.OperatorLogoMedium;
                case GDataOption.Enum.operator_logo_large:
                    return DataOption.OperatorLogoLarge;
                case GDataOption.Enum.karaoke_party_mix_cover_small:
                    return DataOption.KaraokePartyMixCoverSmall;
                case GDataOption.Enum.karaoke_party_mix_cover_medium:
                    return DataOption.KaraokePartyMixCoverMedium;
                case GDataOption.Enum.karaoke_party_mix_cover_large:
                    return DataOption.KaraokePartyMixCoverLarge;
                case GDataOption.Enum.karaoke_filter_art_small:
                    return DataOption.KaraokeFilterArtSmall;
                case GDataOption.Enum.karaoke_filter_art_medium:
                    return DataOption.KaraokeFilterArtMedium;
                case GDataOption.Enum.karaoke_filter_art_large:
                    return DataOption.KaraokeFilterArtLarge;
                case GDataOption.Enum.karaoke_header_filter_art_small:
                    return DataOption.KaraokeHeaderFilterArtSmall;
                case GDataOption.Enum.karaoke_header_filter_art_medium:
                    return DataOption.KaraokeHeaderFilterArtMedium;
                case GDataOption.Enum.karaoke_header_filter_art_large:
                    return DataOption.KaraokeHeaderFilterArtLarge;
                case GDataOption.Enum.karaoke_header_party_mix_small:
                    return DataOption.KaraokeHeaderPartyMixSmall;
                case GDataOption.Enum.karaoke_header_party_mix_medium:
                    return DataOption.KaraokeHeaderPartyMixMedium;
                case GDataOption.Enum.karaoke_header_party_mix_large:
                    return DataOption.KaraokeHeaderPartyMixLarge;
                case GDataOption.Enum.video_channel_icon_small:
                    return DataOption.VideoChannelIconSmall;
                case GDataOption.Enum.video_channel_icon_medium:
                    return DataOption.VideoChannelIconMedium;
                // karaoke_get_not_licensed_items and karaoke_get_play_links sit apart from the
                // other karaoke options here and in a different order in ToProtoDataOption; each
                // has its own case, so their position has no effect.
                case GDataOption.Enum.karaoke_get_not_licensed_items:
                    return DataOption.KaraokeGetNotLicensedItems;
                case GDataOption.Enum.karaoke_get_play_links:
                    return DataOption.KaraokeGetPlayLinks;
                case GDataOption.Enum.vibe_category_background_small:
                    return DataOption.VibeCategoryBackgroundSmall;
                case GDataOption.Enum.vibe_category_background_medium:
                    return DataOption.VibeCategoryBackgroundMedium;
                case GDataOption.Enum.vibe_category_background_large:
                    return DataOption.VibeCategoryBackgroundLarge;
                // low and medium have no subject prefix, unlike every other option in this list.
                // They map to the model's Low and Medium and back without change.
                case GDataOption.Enum.low:
                    return DataOption.Low;
                case GDataOption.Enum.medium:
                    return DataOption.Medium;

                // Reached by any proto value that has no case above. Because the result is a real
                // option and not an error, a proto option missing from this list reads as
                // AlbumArtists. Add its case here and in ToProtoDataOption together.
                default:
                    return DataOption.AlbumArtists;
            }
        }

        /// <summary>
        /// Maps a history event type from proto to model, with each of the twelve listed events
        /// paired name for name. An unlisted value becomes TuneAlbum, but ToProtoEventType sends an
        /// unlisted model value as play_track. The two fallbacks therefore differ: a proto value
        /// with no case here, read in and then sent back, returns as tune_album.
        /// </summary>
        public static HistoryItem.EventType ToWellelorEventType(
            com.cyrodor.wellelor.api.proto.GEventType.Enum eventType)
        {
            switch (eventType)
            {
                case GEventType.Enum.play_track:
                    return HistoryItem.EventType.PlayTrack;
                case GEventType.Enum.tune_album:
                    return HistoryItem.EventType.TuneAlbum;
                case GEventType.Enum.tune_artist:
                    return HistoryItem.EventType.TuneArtist;
                case GEventType.Enum.tune_track:
                    return HistoryItem.EventType.TuneTrack;
                case GEventType.Enum.tune_channel:
                    return HistoryItem.EventType.TuneChannel;
                case GEventType.Enum.tune_vibe_channel:
                    return HistoryItem.EventType.TuneVibeChannel;
                case GEventType.Enum.play_video:
                    return HistoryItem.EventType.PlayVideo;
                case GEventType.Enum.tune_video_playlist:
                    return HistoryItem.EventType.TuneVideoPlaylist;
                case GEventType.Enum.tune_user_video_playlist:
                    return HistoryItem.EventType.TuneUserVideoPlaylist;
                case GEventType.Enum.tune_favorite_videos:
                    return HistoryItem.EventType.TuneFavoriteVideos;
                case GEventType.Enum.play_concert:
                    return HistoryItem.EventType.PlayConcert;
                case GEventType.Enum.play_karaoke:
                    return HistoryItem.EventType.PlayKaraoke;
                default:
                    return HistoryItem.EventType.TuneAlbum;
            }
        }

        /// <summary>
        /// Maps the kind of item a like applies to. The five listed kinds map name for name, and
        /// any other value is read as Artist, the same as the explicit artist case.
        /// </summary>
        public static LikeableType ToWellelorLikeableType(
            com.cyrodor.wellelor.api.proto.GLikeableType.Enum likeableType)
        {
            switch (likeableType)
            {
                case GLikeableType.Enum.artist:
                    return LikeableType.Artist;
                case GLikeableType.Enum.track:
                    return LikeableType.Track;
                case GLikeableType.Enum.channel:
                    return LikeableType.Channel;
                case GLikeableType.Enum.concert:
                    return LikeableType.Concert;
                case GLikeableType.Enum.karaoke:
                    return LikeableType.Karaoke;
                default:
                    return LikeableType.Artist;
            }
        }

        /// <summary>
        /// Maps a like status from proto to model. Unsetted comes only from the fallback, for a
        /// value outside banned, liked and unspecified. ToProtoLikeStatus sends Unsetted back as
        /// unspecified, so an Unsetted status that is read in and written out comes back as
        /// Unspecified.
        /// </summary>
        public static LikeStatus ToWellelorLikeStatus(com.cyrodor.wellelor.api.proto.GLikeStatus.Enum status)
        {
            switch (status)
            {
                case GLikeStatus.Enum.banned:
                    return LikeStatus.Banned;
                case GLikeStatus.Enum.liked:
                    return LikeStatus.Liked;
                // unspecified maps to Unspecified, not to Unsetted. A status the server reports as
                // unspecified therefore differs in the model from one the server sent as an
                // unrecognized value.
                case GLikeStatus.Enum.unspecified:
                    return LikeStatus.Unspecified;
                default:
                    return LikeStatus.Unsetted;
            }
        }

        /// <summary>
        /// Maps the login mode name for name for the eleven listed modes. An unlisted value becomes
        /// Guest, which cannot be told apart from a real guest login.
        /// </summary>
        public static LogOnMode ToWellelorLogOnMode(com.cyrodor.wellelor.api.proto.GLoginMode.Enum logonMode)
        {
            switch (logonMode)
            {
                case GLoginMode.Enum.sso:
                    return LogOnMode.SSO;
                case GLoginMode.Enum.adobe_pass:
                    return LogOnMode.AdobePass;
                case GLoginMode.Enum.account_id:
                    return LogOnMode.AccountId;
                case GLoginMode.Enum.internal_store:
                    return LogOnMode.InternalStore;
                case GLoginMode.Enum.device_id:
                    return LogOnMode.DeviceId;
                case GLoginMode.Enum.guest:
                    return LogOnMode.Guest;
                case GLoginMode.Enum.watermark:
                    return LogOnMode.Watermark;
                case GLoginMode.Enum.pairing_code:
                    return LogOnMode.PairingCode;
                case GLoginMode.Enum.preauthorized:
                    return LogOnMode.Preauthorized;
                // The proto autodetected becomes AutoDetected; only the casing differs, and the
                // pairing is explicit, so neither name has to change.
                case GLoginMode.Enum.autodetected:
                    return LogOnMode.AutoDetected;
                case GLoginMode.Enum.no_auth_required:
                    return LogOnMode.NoAuthRequired;
                default:
                    return LogOnMode.Guest;
            }
        }

        /// <summary>
        /// Maps the login type. As in ToWellelorSubscriptionType, an unlisted value goes to a
        /// dedicated Unknown member instead of one of the real cases, so callers can detect it.
        /// </summary>
        public static LogOnType ToWellelorLogOnType(com.cyrodor.wellelor.api.proto.GLoginType.Enum logOnType)
        {
            switch (logOnType)
            {
                case GLoginType.Enum.facebook:
                    return LogOnType.Facebook;
                case GLoginType.Enum.user_name_password:
                    return LogOnType.UserNamePassword;
                case GLoginType.Enum.guest_mode:
                    return LogOnType.GuestMode;
                case GLoginType.Enum.apple:
                    return LogOnType.Apple;
                default:
                    return LogOnType.Unknown;
            }
        }

        /// <summary>
        /// Maps lyrics availability. The five statuses map name for name, and an unlisted status is
        /// read as InternalError, so it looks the same as an error the server actually reported.
        /// </summary>
        public static LyricsAvailability ToWellelorLyricsAvailabilityStatus(
            com.cyrodor.wellelor.api.proto.GLyricsAvailabilityStatus.Enum status)
        {
            switch (status)
            {
                case GLyricsAvailabilityStatus.Enum.available:
                    return LyricsAvailability.Available;
                case GLyricsAvailabilityStatus.Enum.instrumental:
                    return LyricsAvailability.Instrumental;
                case GLyricsAvailabilityStatus.Enum.internal_error:
                    return LyricsAvailability.InternalError;
                case GLyricsAvailabilityStatus.Enum.not_viewable:
                    return LyricsAvailability.NotViewable;
                case GLyricsAvailabilityStatus.Enum.unavailable:
                    return LyricsAvailability.Unavailable;
                default:
                    return LyricsAvailability.InternalError;
            }
        }

        /// <summary>
        /// Maps a marketing mailing list name. An unlisted name becomes SpecialOffers, and
        /// ToProtoMailingListType uses the same fallback in the other direction, so the five named
        /// lists round-trip unchanged.
        /// </summary>
        public static MailingListType ToWellelorMailingListType(
            com.cyrodor.wellelor.api.proto.GMarketingMailingListName.Enum type)
        {
            switch (type)
            {
                case GMarketingMailingListName.Enum.newsletter:
                    return MailingListType.Newsletter;
                case GMarketingMailingListName.Enum.special_offers:
                    return MailingListType.SpecialOffers;
                case GMarketingMailingListName.Enum.sd_3rd_party_news_and_offers:
                    return MailingListType.Sd3RdPartyNewAndOffers;
                case GMarketingMailingListName.Enum.tkc_newsletter:
                    return MailingListType.TkcNewsletter;
                case GMarketingMailingListName.Enum.tkc_special_offers:
                    return MailingListType.TkcSpecialOffers;
                default:
                    return MailingListType.SpecialOffers;
            }
        }


        /// <summary>
        /// Maps the client platform. The twenty-eight listed platforms map one to one, and an
        /// unlisted value becomes Web, the same as the explicit web case. ToProtoPlatform has the
        /// same fallback, so an unrecognized platform is sent back as web.
        /// </summary>
        public static PlatformType ToWellelorPlatform(com.cyrodor.wellelor.api.proto.GPlatform.Enum platform)
        {
            switch (platform)
            {
                case GPlatform.Enum.ipad:
                    return PlatformType.Ipad;
                case GPlatform.Enum.iphone:
                    return PlatformType.Iphone;
                case GPlatform.Enum.android:
                    return PlatformType.Android;
                case GPlatform.Enum.android_tablet:
                    return PlatformType.AndroidTablet;
                case GPlatform.Enum.dream_gallery:
                    return PlatformType.DreamGallery;
                case GPlatform.Enum.wellelor_website:
                    return PlatformType.WellelorWebsite;
                case GPlatform.Enum.music_websites:
                    return PlatformType.MusicWebsites;
                case GPlatform.Enum.mediaroom:
                    return PlatformType.Mediaroom;
                case GPlatform.Enum.metrological:
                    return PlatformType.Metrological;
                case GPlatform.Enum.web:
                    return PlatformType.Web;
                case GPlatform.Enum.arris:
                    return PlatformType.Arris;
                case GPlatform.Enum.espial:
                    return PlatformType.Espial;
                case GPlatform.Enum.smart_tv_demo:
                    return PlatformType.SmartTvDemo;
                case GPlatform.Enum.pseudo_generator:
                    return PlatformType.PseudoGenerator;
                case GPlatform.Enum.sonos:
                    return PlatformType.Sonos;
                case GPlatform.Enum.watermark:
                    return PlatformType.Watermark;
                case GPlatform.Enum.tivo:
                    return PlatformType.Tivo;
                case GPlatform.Enum.embed:
                    return PlatformType.Embed;
                case GPlatform.Enum.smc_usb:
                    return PlatformType.SmcUsb;
                case GPlatform.Enum.adth:
                    return PlatformType.Adth;
                case GPlatform.Enum.chromecast:
                    return PlatformType.Chromecast;
                case GPlatform.Enum.teo:
                    return PlatformType.Teo;
                // The numbered future platform members are mapped like any other, so those proto
                // values pass through unchanged in both directions.
                case GPlatform.Enum.future_platform_1:
                    return PlatformType.FuturePlatform1;
                case GPlatform.Enum.future_platform_2:
                    return PlatformType.FuturePlatform2;
                case GPlatform.Enum.future_platform_3:
                    return PlatformType.FuturePlatform3;
                case GPlatform.Enum.web_business:
                    return PlatformType.WebBusiness;
                case GPlatform.Enum.osecloud:
                    return PlatformType.Osecloud;
                case GPlatform.Enum.karaoke_api:
                    return PlatformType.KaraokeApi;
                default:
                    return PlatformType.Web;
            }
        }

        /// <summary>
        /// Maps a response flag to the model's error type. Both listed flags map name for name, and
        /// any other flag is read as CurrentProfileReset, the same as the explicit reset case.
        /// </summary>
        public static ResponseError ToWellelorResponseFlag(com.cyrodor.wellelor.api.proto.GResponseFlag.Enum responseFlag)
        {
            switch (responseFlag)
            {
                case GResponseFlag.Enum.current_profile_deleted:
                    return ResponseError.CurrentProfileDeleted;
                case GResponseFlag.Enum.current_profile_reset:
                    return ResponseError.CurrentProfileReset;
                default:
                    return ResponseError.CurrentProfileReset;
            }
        }

        /// <summary>
        /// Converts one session flag per call. A set of flags is converted by calling this once for
        /// each flag. The fifteen listed flags map name for name. An unlisted flag becomes
        /// HasTemporaryProfile, which is also the result of the explicit has_temporary_profile
        /// case.
        /// </summary>
        public static SessionProperties ToWellelorSessionProperties(com.cyrodor.wellelor.api.proto.GSessionFlag.Enum sessionFlag)
        {
            switch (sessionFlag)
            {
                case GSessionFlag.Enum.no_operator:
                    return SessionProperties.NoOperator;
                case GSessionFlag.Enum.current_account_unlinked:
                    return SessionProperties.CurrentAccountUnlinked;
                case GSessionFlag.Enum.current_account_changed:
                    return SessionProperties.CurrentAccountChanged;
                case GSessionFlag.Enum.subscription_plan_changed:
                    return SessionProperties.SubscriptionPlanChanged;
                case GSessionFlag.Enum.has_temporary_profile:
                    return SessionProperties.HasTemporaryProfile;
                case GSessionFlag.Enum.mailing_list_selection_required:
                    return SessionProperties.MailingListSelectionRequired;
                case GSessionFlag.Enum.agreements_approval_required:
                    return SessionProperties.AgreementsApprovalRequired;
                case GSessionFlag.Enum.product_registration_required:
                    return SessionProperties.ProductRegistrationRequired;
                case GSessionFlag.Enum.preauthorization_available:
                    return SessionProperties.PreauthorizationAvailable;
                case GSessionFlag.Enum.has_exclusivity_available:
                    return SessionProperties.HasExclusivityAvailable;
                case GSessionFlag.Enum.legacy_store_merge_request_required:
                    return SessionProperties.LegacyStoreMergeRequestRequired;
                case GSessionFlag.Enum.redeem_promotion_code_suggested:
                    return SessionProperties.RedeemPromotionCodeSuggested;
                case GSessionFlag.Enum.select_file_format_required:
                    return SessionProperties.SelectFileFormatRequired;

                case GSessionFlag.Enum.has_free_bandwidth_plan:
                    return SessionProperties.HasFreeBandwidthPlan;

                case GSessionFlag.Enum.has_valid_cyrodor_email:
                    return SessionProperties.HasValidCyrodorEmail;

                default:
                    return SessionProperties.HasTemporaryProfile;
            }
        }


        /// <summary>
        /// Maps the subscription plan. premium_trial becomes PremiumTrial, and any unlisted plan is
        /// read as None, the same as an explicit none.
        /// </summary>
        public static SubscriptionPlan ToWellelorSubscriptionPlan(
            com.cyrodor.wellelor.api.proto.GSubscriptionPlan.Enum subscriptionPlan)
        {
            switch (subscriptionPlan)
            {
                case GSubscriptionPlan.Enum.basic:
                    return SubscriptionPlan.Basic;
                case GSubscriptionPlan.Enum.guest:
                    return SubscriptionPlan.Guest;
                case GSubscriptionPlan.Enum.none:
                    return SubscriptionPlan.None;
                case GSubscriptionPlan.Enum.premium:
                    return SubscriptionPlan.Premium;
                case GSubscriptionPlan.Enum.premium_trial:
                    return SubscriptionPlan.PremiumTrial;
                default:
                    return SubscriptionPlan.None;
            }
        }

        /// <summary>
        /// Maps a subscription plan type from proto to model enum
        /// </summary>
        /// <param name="subscriptionType">Wellelor proto subscription type to be converted</param>
        /// <returns>An instance of converted SubscriptionType</returns>
        public static SubscriptionType ToWellelorSubscriptionType(
            GSubscriptionType.Enum subscriptionType)
        {
            // The twenty-three listed types map name for name, for example operator_o_auth to
            // OperatorOAuth. An unlisted value goes to Unknown rather than to a real type, so an
            // unfamiliar subscription type stays detectable.
            switch (subscriptionType)
            {
                case GSubscriptionType.Enum.operator_sso:
                    return SubscriptionType.OperatorSso;
                case GSubscriptionType.Enum.operator_account:
                    return SubscriptionType.OperatorAccount;
                case GSubscriptionType.Enum.watermark:
                    return SubscriptionType.Watermark;
                case GSubscriptionType.Enum.grace_period:
                    return SubscriptionType.GracePeriod;
                case GSubscriptionType.Enum.internal_store:
                    return SubscriptionType.InternalStore;
                case GSubscriptionType.Enum.adobe_pass:
                    return SubscriptionType.AdobePass;
                case GSubscriptionType.Enum.app_store:
                    return SubscriptionType.AppStore;
                case GSubscriptionType.Enum.play_store:
                    return SubscriptionType.PlayStore;
                case GSubscriptionType.Enum.cyrodor_trial:
                    return SubscriptionType.CyrodorTrial;
                case GSubscriptionType.Enum.cms:
                    return SubscriptionType.Cms;
                case GSubscriptionType.Enum.guest:
                    return SubscriptionType.Guest;
                case GSubscriptionType.Enum.none:
                    return SubscriptionType.None;
                case GSubscriptionType.Enum.promo_code:
                    return SubscriptionType.PromoCode;
                case GSubscriptionType.Enum.operator_device:
                    return SubscriptionType.OperatorDevice;
                case GSubscriptionType.Enum.secured_token:
                    return SubscriptionType.SecuredToken;
                case GSubscriptionType.Enum.anonymous:
                    return SubscriptionType.Anonymous;
                case GSubscriptionType.Enum.preauthorized:
                    return SubscriptionType.Preauthorized;
                case GSubscriptionType.Enum.operator_o_auth:
                    return SubscriptionType.OperatorOAuth;
                case GSubscriptionType.Enum.softslate:
                    return SubscriptionType.Softslate;
                case GSubscriptionType.Enum.self_serve:
                    return SubscriptionType.SelfServe;
                case GSubscriptionType.Enum.recurly:
                    return SubscriptionType.Recurly;
                case GSubscriptionType.Enum.goodie:
                    return SubscriptionType.Goodie;
                case GSubscriptionType.Enum.access_code:
                    return SubscriptionType.AccessCode;
                default:
                    return SubscriptionType.Unknown;
            }
        }
        /// <summary>
        /// Maps a vibe category tag code. all_good_vibes_selected and
        /// no_channel_found_with_selected_tags take shorter model names, AllGoodVibes and
        /// NoChannelFound, and an unlisted code is read as NoChannelFound.
        /// </summary>
        public static TagCode ToWellelorTagCode(com.cyrodor.wellelor.api.proto.GVibeCategoryTagCode.Enum tagCode)
        {
            switch (tagCode)
            {
                case GVibeCategoryTagCode.Enum.all_good_vibes_selected:
                    return TagCode.AllGoodVibes;
                case GVibeCategoryTagCode.Enum.no_channel_found_with_selected_tags:
                    return TagCode.NoChannelFound;
                case GVibeCategoryTagCode.Enum.max_tag_selected:
                    return TagCode.MaxTagSelected;
                default:
                    return TagCode.NoChannelFound;
            }
        }

        /// <summary>
        /// Maps a trial access status. The seven listed statuses map name for name, and an unlisted
        /// one is read as HasBeenCanceledByUser, so it cannot be told apart from a real
        /// cancellation.
        /// </summary>
        public static TrialAccessStatus ToWellelorTrialAccessStatus(
            com.cyrodor.wellelor.api.proto.GTrialAccessStatus.Enum status)
        {
            switch (status)
            {
                case GTrialAccessStatus.Enum.has_access:
                    return TrialAccessStatus.HasAccess;
                case GTrialAccessStatus.Enum.incompatible_subscription_plan:
                    return TrialAccessStatus.IncompatibleSubscriptionPlan;
                case GTrialAccessStatus.Enum.has_been_canceled_by_user:
                    return TrialAccessStatus.HasBeenCanceledByUser;
                case GTrialAccessStatus.Enum.has_been_in_previous_subscription:
                    return TrialAccessStatus.HasBeenInPreviousSubscription;
                case GTrialAccessStatus.Enum.has_ended:
                    return TrialAccessStatus.HasEnded;
                case GTrialAccessStatus.Enum.has_started:
                    return TrialAccessStatus.HasStarted;
                case GTrialAccessStatus.Enum.not_offered_by_operator:
                    return TrialAccessStatus.NotOfferedByOperator;
                default:
                    return TrialAccessStatus.HasBeenCanceledByUser;
            }
        }

        #endregion Public Enum Converter

        #region Public ToProto

        /// <summary>
        /// Reverse of ToWellelorAudioQuality. Normal is sent as low, and an unlisted model value is
        /// also sent as low.
        /// </summary>
        public static GAudioQuality.Enum ToProtoAudioQuality(AudioQuality audioQuality)
        {
            switch (audioQuality)
            {
                case AudioQuality.Normal:
                    return GAudioQuality.Enum.low;
                case AudioQuality.High:
                    return GAudioQuality.Enum.high;
                case AudioQuality.Ultra:
                    return GAudioQuality.Enum.ultra;
                default:
                    return GAudioQuality.Enum.low;
            }
        }

        /// <summary>
        /// Reverse of ToWellelorEventType, with the same twelve pairs listed in a different order.
        /// An unlisted model value is sent as play_track, while the inbound direction falls back to
        /// TuneAlbum.
        /// </summary>
        public static GEventType.Enum ToProtoEventType(HistoryItem.EventType eventType)
        {
            switch (eventType)
            {
                case HistoryItem.EventType.PlayTrack:
                    return GEventType.Enum.play_track;
                case HistoryItem.EventType.TuneArtist:
                    return GEventType.Enum.tune_artist;
                case HistoryItem.EventType.TuneChannel:
                    return GEventType.Enum.tune_channel;
                case HistoryItem.EventType.TuneVibeChannel:
                    return GEventType.Enum.tune_vibe_channel;
                case HistoryItem.EventType.TuneTrack:
                    return GEventType.Enum.tune_track;
                case HistoryItem.EventType.TuneAlbum:
                    return GEventType.Enum.tune_album;
                case HistoryItem.EventType.PlayVideo:
                    return GEventType.Enum.play_video;
                case HistoryItem.EventType.TuneVideoPlaylist:
                    return GEventType.Enum.tune_video_playlist;
                case HistoryItem.EventType.TuneUserVideoPlaylist:
                    return GEventType.Enum.tune_user_video_playlist;
                case HistoryItem.EventType.TuneFavoriteVideos:
                    return GEventType.Enum.tune_favorite_videos;
                case HistoryItem.EventType.PlayConcert:
                    return GEventType.Enum.play_concert;
                case HistoryItem.EventType.PlayKaraoke:
                    return GEventType.Enum.play_karaoke;
                default:
                    return GEventType.Enum.play_track;
            }
        }

        /// <summary>
        /// Reverse of ToWellelorLikeableType. Both directions fall back to the artist member, so
        /// the five kinds round-trip unchanged and an unlisted one becomes Artist either way.
        /// </summary>
        public static GLikeableType.Enum ToProtoLikeableType(LikeableType likeableType)
        {
            switch (likeableType)
            {
                case LikeableType.Artist:
                    return GLikeableType.Enum.artist;
                case LikeableType.Track:
                    return GLikeableType.Enum.track;
                case LikeableType.Channel:
                    return GLikeableType.Enum.channel;
                case LikeableType.Concert:
                    return GLikeableType.Enum.concert;
                case LikeableType.Karaoke:
                    return GLikeableType.Enum.karaoke;
                default:
                    return GLikeableType.Enum.artist;
            }
        }

        /// <summary>
        /// Reverse of ToWellelorLikeStatus. Unspecified, Unsetted and any unlisted model value all
        /// go out as unspecified, so the message carries no trace of which one it was.
        /// </summary>
        public static GLikeStatus.Enum ToProtoLikeStatus(LikeStatus status)
        {
            switch (status)
            {
                case LikeStatus.Banned:
                    return GLikeStatus.Enum.banned;
                case LikeStatus.Liked:
                    return GLikeStatus.Enum.liked;
                case LikeStatus.Unspecified:
                    return GLikeStatus.Enum.unspecified;

                //NOTE: Unsetted is sent as unspecified
                case LikeStatus.Unsetted:
                    return GLikeStatus.Enum.unspecified;
                default:
                    return GLikeStatus.Enum.unspecified;
            }
        }

        /// <summary>
        /// Builds the proto subscription entry for one mailing list. It copies the subscribed flag
        /// and converts the list name through ToProtoMailingListType. If info is null, reading its
        /// first member throws NullReferenceException.
        /// </summary>
        public static GMarketingMailingListSubcriptionInfo ToProtoMailingListInfo(
            Parameters.MailingListInfo info)
        {
            return new GMarketingMailingListSubcriptionInfo
            {
                isSubscribed = info.IsSubscribed,
                marketing_mailing_list_name = ToProtoMailingListType(info.MailingList)
            };
        }

        /// <summary>
        /// Reverse of ToWellelorMailingListType, with the same five pairs and the same
        /// SpecialOffers fallback. An unlisted model value is sent as special_offers and reads back
        /// as SpecialOffers.
        /// </summary>
        public static GMarketingMailingListName.Enum ToProtoMailingListType(MailingListType type)
        {
            switch (type)
            {
                case MailingListType.Newsletter:
                    return GMarketingMailingListName.Enum.newsletter;
                case MailingListType.SpecialOffers:
                    return GMarketingMailingListName.Enum.special_offers;
                case MailingListType.Sd3RdPartyNewAndOffers:
                    return GMarketingMailingListName.Enum.sd_3rd_party_news_and_offers;
                case MailingListType.TkcNewsletter:
                    return GMarketingMailingListName.Enum.tkc_newsletter;
                case MailingListType.TkcSpecialOffers:
                    return GMarketingMailingListName.Enum.tkc_special_offers;
                default:
                    return GMarketingMailingListName.Enum.special_offers;
            }
        }

        /// <summary>
        /// Converts the action taken on the current track into the proto next-song action. The
        /// eight listed actions map name for name, for example SmartTune to smart_tune. An unlisted
        /// action is sent as skip_error, so the message carries an error skip instead of the
        /// conversion failing.
        /// </summary>
        public static GNextSongActionType.Enum ToProtoNextTracksAction(NextTrackAction action)
        {
            switch (action)
            {
                case NextTrackAction.BanAlbum:
                    return GNextSongActionType.Enum.ban_album;
                case NextTrackAction.BanArtist:
                    return GNextSongActionType.Enum.ban_artist;
                case NextTrackAction.BanTrack:
                    return GNextSongActionType.Enum.ban_track;
                case NextTrackAction.Next:
                    return GNextSongActionType.Enum.next;
                case NextTrackAction.Skip:
                    return GNextSongActionType.Enum.skip;
                case NextTrackAction.SkipError:
                    return GNextSongActionType.Enum.skip_error;
                case NextTrackAction.SkipNotPlayed:
                    return GNextSongActionType.Enum.skip_not_played;
                case NextTrackAction.SmartTune:
                    return GNextSongActionType.Enum.smart_tune;
                default:
                    return GNextSongActionType.Enum.skip_error;
            }
        }

        /// <summary>
        /// Converts a page navigation direction. Previous, Next and Current map to the matching
        /// action_get_ values, and an unlisted direction is sent as action_get_previous, the same
        /// as Previous.
        /// </summary>
        public static GetPaginatedListPagesRequest.Action.Enum ToProtoPaginatedListPagesAction(ChangePageAction action)
        {
            switch (action)
            {
                case ChangePageAction.Previous:
                    return GetPaginatedListPagesRequest.Action.Enum.action_get_previous;
                case ChangePageAction.Next:
                    return GetPaginatedListPagesRequest.Action.Enum.action_get_next;
                case ChangePageAction.Current:
                    return GetPaginatedListPagesRequest.Action.Enum.action_get_current;
                default:
                    return GetPaginatedListPagesRequest.Action.Enum.action_get_previous;
            }
        }

        /// <summary>
        /// Converts a playout event. Played, Stopped and Completed map name for name, and an
        /// unlisted value is sent as played.
        /// </summary>
        public static GPlayoutAction.Enum ToProtoPlayoutAction(
            PlayoutAction action)
        {
            switch (action)
            {
                case PlayoutAction.Played:
                    return GPlayoutAction.Enum.played;
                case PlayoutAction.Stopped:
                    return GPlayoutAction.Enum.stopped;
                case PlayoutAction.Completed:
                    return GPlayoutAction.Enum.completed;
                default:
                    return GPlayoutAction.Enum.played;
            }
        }

        /// <summary>
        /// Builds a proto product that carries only the name; no other member of Product is
        /// transferred. If product is null, reading Name throws NullReferenceException.
        /// </summary>
        public static GProduct ToProtoProduct(
            Product product)
        {
            return new GProduct()
            {
                name = product.Name
            };
        }

        /// <summary>
        /// Public entry point of the message dumper. It starts the recursive ToStringFormat at the
        /// outermost level, so the top message's header and braces have no indentation. The result
        /// begins with a line break, because the recursive form seeds its builder with one.
        /// </summary>
        public static string ToStringFormat(IExtensible protoData)
        {
            return ToStringFormat(protoData, "");
        }

        #endregion Public ToProto

        #region Public ToProto with IL

        /// <summary>
        /// Converts the channel catalog filter. The four listed filters map to the catalog types of
        /// the same names. An unlisted filter returns default(ChannelCataloType.Enum), the enum's
        /// zero value, rather than a case chosen by name; no other mapper in this class falls back
        /// this way.
        /// </summary>
        public virtual GChannelCatalog.Type.Enum ToProtoChannelFilterType(ChannelFilterType filterType)
        {
            switch (filterType)
            {
                case ChannelFilterType.AllChannels:
                    return ChannelCataloType.Enum.all_channels;
                case ChannelFilterType.Premium:
                    return ChannelCataloType.Enum.premium;
                case ChannelFilterType.Specialized:
                    return ChannelCataloType.Enum.specialized;
                case ChannelFilterType.Standard:
                    return ChannelCataloType.Enum.standard;
                default:
                    return default(ChannelCataloType.Enum);
            }
        }

        /// <summary>
        /// This is the reverse of ToWellelorDataOption, and the two lists must cover the same
        /// members. An unmapped model value is sent as album_artists, which requests different data
        /// without raising any error.
        /// </summary>
        public virtual GDataOption.Enum ToProtoDataOption(DataOption option)
        {
            // Each model option maps to the proto option of the same words in snake case, except
            // ObsoleteSongLyrics, which is sent as song_lyrics.
            switch (option)
            {
                case DataOption.AlbumReview:
                    return GDataOption.Enum.album_review;
                case DataOption.AlbumYear:
                    return GDataOption.Enum.album_year;
                case DataOption.AlbumLabel:
                    return GDataOption.Enum.album_label;
                case DataOption.AlbumTrackCount:
                    return GDataOption.Enum.album_track_count;
                case DataOption.AlbumArtists:
                    return GDataOption.Enum.album_artists;
                case DataOption.AlbumLikeStatus:
                    return GDataOption.Enum.album_like_status;
                case DataOption.ArtistBio:
                    return GDataOption.Enum.artist_bio;
                case DataOption.ArtistRelatedArtists:
                    return GDataOption.Enum.artist_related_artists;
                case DataOption.ArtistChannels:
                    return GDataOption.Enum.artist_channels;
                case DataOption.ArtistLikeStatus:
                    return GDataOption.Enum.artist_like_status;
                case DataOption.ArtistVideoCount:
                    return GDataOption.Enum.artist_video_count;
                case DataOption.ArtistSearchLink:
                    return GDataOption.Enum.artist_search_link;
                case DataOption.ArtistRelatedKaraokeCount:
                    return GDataOption.Enum.artist_related_karaoke_count;
                case DataOption.ArtistRelatedKaraokePackCount:
                    return GDataOption.Enum.artist_related_karaoke_pack_count;
                case DataOption.ArtistRelatedKaraokeIds:
                    return GDataOption.Enum.artist_related_karaoke_ids;
                case DataOption.ArtistRelatedKaraokePackIds:
                    return GDataOption.Enum.artist_related_karaoke_pack_ids;
                case DataOption.ChannelDescription:
                    return GDataOption.Enum.channel_description;
                // ChannelShortDescription comes right after ChannelDescription here, in a
                // different place than in ToWellelorDataOption. Order inside a switch has no
                // effect, so compare the two lists by content only.
                case DataOption.ChannelShortDescription:
                    return GDataOption.Enum.channel_short_description;
                case DataOption.ChannelArtistsDescription:
                    return GDataOption.Enum.channel_artists_description;
                case DataOption.ChannelProgrammer:
                    return GDataOption.Enum.channel_programmer;
                case DataOption.ChannelFavoritesSummary:
                    return GDataOption.Enum.channel_favorites_summary;
                case DataOption.ChannelRecentTracks:
                    return GDataOption.Enum.channel_recent_tracks;
                case DataOption.ChannelGenre:
                    return GDataOption.Enum.channel_genre;
                case DataOption.ChannelLikeStatus:
                    return GDataOption.Enum.channel_like_status;
                case DataOption.ChannelSmartStatus:
                    return GDataOption.Enum.channel_smart_status;
                case DataOption.ChannelIsSmartEnabled:
                    return GDataOption.Enum.channel_is_smart_enabled;
                case DataOption.CurrentChannel:
                    return GDataOption.Enum.current_channel;
                case DataOption.VibeChannelTags:
                    return GDataOption.Enum.vibe_channel_tags;
                case DataOption.VideoArtists:
                    return GDataOption.Enum.video_artists;
                case DataOption.VideoLikeStatus:
                    return GDataOption.Enum.video_like_status;
                case DataOption.VideoCoverSmall:
                    return GDataOption.Enum.video_cover_small;
                case DataOption.VideoCoverMedium:
                    return GDataOption.Enum.video_cover_medium;
                case DataOption.VideoCoverLarge:
                    return GDataOption.Enum.video_cover_large;
                case DataOption.VideoPlaylistCoverSmall:
                    return GDataOption.Enum.video_playlist_cover_small;
                case DataOption.VideoPlaylistCoverMedium:
                    return GDataOption.Enum.video_playlist_cover_medium;
                case DataOption.VideoPlaylistCoverLarge:
                    return GDataOption.Enum.video_playlist_cover_large;
                case DataOption.GenreChannels:
                    return GDataOption.Enum.genre_channels;
                case DataOption.TrackArtists:
                    return GDataOption.Enum.track_artists;
                case DataOption.TrackAlbum:
                    return GDataOption.Enum.track_album;
                case DataOption.TrackLikeStatus:
                    return GDataOption.Enum.track_like_status;
                case DataOption.TrackLyricsAvailability:
                    return GDataOption.Enum.track_lyrics_availability;
                case DataOption.TrackSearchLink:
                    return GDataOption.Enum.track_search_link;
                case DataOption.ProfileFavoritesSummary:
                    return GDataOption.Enum.profile_favorites_summary;
                case DataOption.AlbumCoverSmall:
                    return GDataOption.Enum.album_cover_small;
                case DataOption.AlbumCoverMedium:
                    return GDataOption.Enum.album_cover_medium;
                case DataOption.AlbumCoverLarge:
                    return GDataOption.Enum.album_cover_large;
                case DataOption.AlbumCoverBorderSmall:
                    return GDataOption.Enum.album_cover_border_small;
                case DataOption.AlbumCoverBorderMedium:
                    return GDataOption.Enum.album_cover_border_medium;
                case DataOption.AlbumCoverBorderLarge:
                    return GDataOption.Enum.album_cover_border_large;
                case DataOption.ArtistPicSmall:
                    return GDataOption.Enum.artist_pic_small;
                case DataOption.ArtistPicMedium:
                    return GDataOption.Enum.artist_pic_medium;
                case DataOption.ArtistPicLarge:
                    return GDataOption.Enum.artist_pic_large;
                case DataOption.ArtistPicBorderSmall:
                    return GDataOption.Enum.artist_pic_border_small;
                case DataOption.ArtistPicBorderMedium:
                    return GDataOption.Enum.artist_pic_border_medium;
                case DataOption.ArtistPicBorderLarge:
                    return GDataOption.Enum.artist_pic_border_large;
                case DataOption.ChannelIconSmall:
                    return GDataOption.Enum.channel_icon_small;
                case DataOption.ChannelIconMedium:
                    return GDataOption.Enum.channel_icon_medium;
                case DataOption.ChannelIconLarge:
                    return GDataOption.Enum.channel_icon_large;
                case DataOption.ChannelIconLargeWide:
                    return GDataOption.Enum.channel_icon_large_wide;
                case DataOption.GenreIconSmall:
                    return GDataOption.Enum.genre_icon_small;
                case DataOption.GenreIconMedium:
                    return GDataOption.Enum.genre_icon_medium;
                case DataOption.GenreIconLarge:
                    return GDataOption.Enum.genre_icon_large;
                case DataOption.GenreIconLabelSmall:
                    return GDataOption.Enum.genre_icon_label_small;
                case DataOption.GenreIconLabelMedium:
                    return GDataOption.Enum.genre_icon_label_medium;
                case DataOption.GenreIconLabelLarge:
                    return GDataOption.Enum.genre_icon_label_large;
                case DataOption.GenreSilhouetteSmall:
                    return GDataOption.Enum.genre_silhouette_small;
                case DataOption.GenreSilhouetteMedium:
                    return GDataOption.Enum.genre_silhouette_medium;
                case DataOption.GenreSilhouetteLarge:
                    return GDataOption.Enum.genre_silhouette_large;
                case DataOption.ProgrammerPicBorderSmall:
                    return GDataOption.Enum.programmer_pic_border_small;
                case DataOption.ProgrammerPicBorderMedium:
                    return GDataOption.Enum.programmer_pic_border_medium;
                case DataOption.ProgrammerPicBorderLarge:
                    return GDataOption.Enum.programmer_pic_border_large;
                case DataOption.ProgrammerPicSmall:
                    return GDataOption.Enum.programmer_pic_small;
                case DataOption.ProgrammerPicMedium:
                    return GDataOption.Enum.programmer_pic_medium;
                case DataOption.ProgrammerPicLarge:
                    return GDataOption.Enum.programmer_pic_large;
                case DataOption.ProgrammerChannels:
                    return GDataOption.Enum.programmer_channels;
                case DataOption.ProgrammerFavoriteBands:
                    return GDataOption.Enum.programmer_favorite_bands;
                case DataOption.ProgrammerInfluences:
                    return GDataOption.Enum.programmer_influences;
                case DataOption.ProgrammerInterests:
                    return GDataOption.Enum.programmer_interests;
                case DataOption.ProgrammerShortDescription:
                    return GDataOption.Enum.programmer_short_description;
                case DataOption.ProviderLogoColorSmall:
                    return GDataOption.Enum.provider_logo_color_small;
                case DataOption.ProviderLogoColorMedium:
                    return GDataOption.Enum.provider_logo_color_medium;
                case DataOption.ProviderLogoColorLarge:
                    return GDataOption.Enum.provider_logo_color_large;
                case DataOption.ProviderLogoWhiteSmall:
                    return GDataOption.Enum.provider_logo_white_small;
                case DataOption.ProviderLogoWhiteMedium:
                    return GDataOption.Enum.provider_logo_white_medium;
                case DataOption.ProviderLogoWhiteLarge:
                    return GDataOption.Enum.provider_logo_white_large;
                case DataOption.ConcertArtists:
                    return GDataOption.Enum.concert_artists;
                case DataOption.ConcertFeaturedArtists:
                    return GDataOption.Enum.concert_featured_artists;
                case DataOption.ConcertCoverLarge:
                    return GDataOption.Enum.concert_cover_large;
                case DataOption.ConcertCoverMedium:
                    return GDataOption.Enum.concert_cover_medium;
                case DataOption.ConcertCoverPortraitLarge:
                    return GDataOption.Enum.concert_cover_portrait_large;
                case DataOption.ConcertCoverPortraitMedium:
                    return GDataOption.Enum.concert_cover_portrait_medium;
                case DataOption.ConcertCoverPortraitSmall:
                    return GDataOption.Enum.concert_cover_portrait_small;
                case DataOption.ConcertCoverSmall:
                    return GDataOption.Enum.concert_cover_small;
                case DataOption.ConcertLikeStatus:
                    return GDataOption.Enum.concert_like_status;
                case DataOption.ConcertWatchedInfo:
                    return GDataOption.Enum.concert_watched_info;
                case DataOption.PairingQrCodeSmall:
                    return GDataOption.Enum.pairing_qr_code_small;
                case DataOption.PairingQrCodeMedium:
                    return GDataOption.Enum.pairing_qr_code_medium;
                case DataOption.PairingQrCodeLarge:
                    return GDataOption.Enum.pairing_qr_code_large;
                case DataOption.VibeCategoryIconSmall:
                    return GDataOption.Enum.vibe_category_icon_small;
                case DataOption.VibeCategoryIconMedium:
                    return GDataOption.Enum.vibe_category_icon_medium;
                case DataOption.VibeCategoryIconLarge:
                    return GDataOption.Enum.vibe_category_icon_large;
                case DataOption.KaraokeArtists:
                    return GDataOption.Enum.karaoke_artists;
                case DataOption.KaraokeLikeStatus:
                    return GDataOption.Enum.karaoke_like_status;
                case DataOption.KaraokePurchaseStatus:
                    return GDataOption.Enum.karaoke_purchase_status;
                case DataOption.KaraokeSample:
                    return GDataOption.Enum.karaoke_sample;
                case DataOption.KaraokePackKaraokes:
                    return GDataOption.Enum.karaoke_pack_karaokes;
                case DataOption.KaraokePackSavings:
                    return GDataOption.Enum.karaoke_pack_savings;
                case DataOption.KaraokeRelatedKaraokePack:
                    return GDataOption.Enum.karaoke_related_karaoke_pack;
                case DataOption.KaraokePackPosterArtSmall:
                    return GDataOption.Enum.karaoke_pack_poster_art_small;
                case DataOption.KaraokePackPosterArtLarge:
                    return GDataOption.Enum.karaoke_pack_poster_art_large;
                case DataOption.KaraokePreviewMimeTypeLink:
                    return GDataOption.Enum.karaoke_preview_mime_type_link;
                case DataOption.ProviderBackgroundSmall:
                    return GDataOption.Enum.provider_background_small;
                case DataOption.ProviderBackgroundMedium:
                    return GDataOption.Enum.provider_background_medium;
                case DataOption.ProviderBackgroundLarge:
                    return GDataOption.Enum.provider_background_large;
                case DataOption.ProviderSplashScreenSmall:
                    return GDataOption.Enum.provider_splash_screen_small;
                case DataOption.ProviderSplashScreenMedium:
                    return GDataOption.Enum.provider_splash_screen_medium;
                case DataOption.ProviderSplashScreenLarge:
                    return GDataOption.Enum.provider_splash_screen_large;
                // ProviderChannelsHaveNumbers sits among the provider images here and among the
                // logos in ToWellelorDataOption; position has no effect on the mapping.
                case DataOption.ProviderChannelsHaveNumbers:
                    return GDataOption.Enum.provider_channels_have_numbers;
                case DataOption.PreauthorizedOfferSmall:
                    return GDataOption.Enum.preauthorized_offer_small;
                case DataOption.PreauthorizedOfferMedium:
                    return GDataOption.Enum.preauthorized_offer_medium;
                case DataOption.PreauthorizedOfferLarge:
                    return GDataOption.Enum.preauthorized_offer_large;
                // Mirror of the song_lyrics case in ToWellelorDataOption, which keeps this option
                // stable across a round trip.
                case DataOption.ObsoleteSongLyrics:
                    return GDataOption.Enum.song_lyrics;
                case DataOption.OperatorLogoSmall:
                    return GDataOption.Enum.operator_logo_small;
                case DataOption.OperatorLogoMedium:
                    return GDataOption.Enum.operator_logo_medium;
                case DataOption.OperatorLogoLarge:
                    return GDataOption.Enum.operator_logo_large;
                case DataOption.KaraokePartyMixCoverSmall:
                    return GDataOption.Enum.karaoke_party_mix_cover_small;
                case DataOption.KaraokePartyMixCoverMedium:
                    return GDataOption.Enum.karaoke_party_mix_cover_medium;
                case DataOption.KaraokePartyMixCoverLarge:
                    return GDataOption.Enum.karaoke_party_mix_cover_large;
                case DataOption.KaraokeFilterArtSmall:
                    return GDataOption.Enum.karaoke_filter_art_small;
                case DataOption.KaraokeFilterArtMedium:
                    return GDataOption.Enum.karaoke_filter_art_medium;
                case DataOption.KaraokeFilterArtLarge:
                    return GDataOption.Enum.karaoke_filter_art_large;
                case DataOption.KaraokeHeaderFilterArtSmall:
                    return GDataOption.Enum.karaoke_header_filter_art_small;
                case DataOption.KaraokeHeaderFilterArtMedium:
                    return GDataOption.Enum.karaoke_header_filter_art_medium;
                case DataOption.KaraokeHeaderFilterArtLarge:
                    return GDataOption.Enum.karaoke_header_filter_art_large;
                case DataOption.KaraokeHeaderPartyMixSmall:
                    return GDataOption.Enum.karaoke_header_party_mix_small;
                case DataOption.KaraokeHeaderPartyMixMedium:
                    return GDataOption.Enum.karaoke_header_party_mix_medium;
                case DataOption.KaraokeHeaderPartyMixLarge:
                    return GDataOption.Enum.karaoke_header_party_mix_large;
                case DataOption.KaraokeGetNotLicensedItems:
                    return GDataOption.Enum.karaoke_get_not_licensed_items;
                case DataOption.VideoChannelIconSmall:
                    return GDataOption.Enum.video_channel_icon_small;
                case DataOption.VideoChannelIconMedium:
                    return GDataOption.Enum.video_channel_icon_medium;
                case DataOption.KaraokeGetPlayLinks:
                    return GDataOption.Enum.karaoke_get_play_links;
                case DataOption.VibeCategoryBackgroundSmall:
                    return GDataOption.Enum.vibe_category_background_small;
                case DataOption.VibeCategoryBackgroundMedium:
                    return GDataOption.Enum.vibe_category_background_medium;
                case DataOption.VibeCategoryBackgroundLarge:
                    return GDataOption.Enum.vibe_category_background_large;
                case DataOption.Low:
                    return GDataOption.Enum.low;
                case DataOption.Medium:
                    return GDataOption.Enum.medium;

                // Through ToProtoParam, each option that reaches this fallback becomes one
                // album_artists entry in data_option. Two such options give two album_artists
                // entries, because duplicates are not removed.
                default:
                    return GDataOption.Enum.album_artists;
            }
        }

        /// <summary>
        /// Converts the data type used for the parent and child of a metadata list query. Related
        /// maps to related, and an unlisted type is sent as album, the same as Album. Being
        /// virtual, an override also changes what ToProtoQuery builds.
        /// </summary>
        public virtual MetadataType.Enum ToProtoMetadataType(DataType type)
        {
            switch (type)
            {
                case DataType.Album:
                    return MetadataType.Enum.album;
                case DataType.Artist:
                    return MetadataType.Enum.artist;
                case DataType.Channel:
                    return MetadataType.Enum.channel;
                case DataType.Track:
                    return MetadataType.Enum.track;
                case DataType.Related:
                    return MetadataType.Enum.related;
                default:
                    return MetadataType.Enum.album;
            }
        }

        /// <summary>
        /// Builds the paging parameters for a metadata list request from the caller's options. Sort
        /// order, sort criteria and each data option are converted through the virtual mappers.
        /// client_time is stamped from the time provider at the moment of the call, so two calls
        /// with equal options can produce different messages.
        /// </summary>
        public virtual GPaginatedListQueryParam ToProtoParam(Option option)
        {
            // The time is written with the invariant culture as year, month and day joined by
            // dashes, a literal T, then 24-hour hours, minutes and seconds, with no fraction of a
            // second and no offset. The string has the same shape on every device locale; whether
            // it is local or universal time depends on what the provider returns.
            GPaginatedListQueryParam param = new GPaginatedListQueryParam
            {
                sort_order = ToProtoSortOrder(option.SortOrder),
                sort_criteria = ToProtoSortCriteria(option.SortCriteria),
                client_time = timeProvider.Now()
                     .ToString(@"yyyy-MM-ddTHH:mm:ss",
                         CultureInfo.InvariantCulture)
            };

            // Zero means no limit was given. max_items_to_get is then left unassigned and keeps
            // the proto field's default instead of receiving a zero. Any nonzero value, negative
            // ones included, is copied as is.
            if (option.MaxItem != 0)
            {
                param.max_items_to_get = option.MaxItem;
            }

            // page_size follows the same rule: zero leaves the field untouched and any nonzero
            // size is copied unchanged, with no upper bound checked here.
            if (option.PageSize != 0)
            {
                param.page_size = option.PageSize;
            }

            // A null list and an empty list both add no data options. Otherwise each option is
            // appended in the caller's order, duplicates included.
            if (option.DataOption != null)
            {
                foreach (DataOption dataOption in option.DataOption)
                {
                    // Each option goes through the virtual ToProtoDataOption, so a model option
                    // without a case there is sent as album_artists. For example, a list of
                    // AlbumYear and TrackAlbum yields album_year then track_album.
                    param.data_option.Add(ToProtoDataOption(dataOption));
                }
            }

            return param;
        }

        /// <summary>
        /// Must stay in step with ToWellelorPlatform, because each listed member maps one to one in
        /// both directions. Anything unlisted is sent as web.
        /// </summary>
        public virtual GPlatform.Enum ToProtoPlatform(PlatformType platformType)
        {
            // Both directions list the same twenty-eight platforms, so PlatformType.Web and an
            // unlisted model value go out as the same web value.
            switch (platformType)
            {
                case PlatformType.Ipad:
                    return GPlatform.Enum.ipad;
                case PlatformType.Iphone:
                    return GPlatform.Enum.iphone;
                case PlatformType.Android:
                    return GPlatform.Enum.android;
                case PlatformType.AndroidTablet:
                    return GPlatform.Enum.android_tablet;
                case PlatformType.DreamGallery:
                    return GPlatform.Enum.dream_gallery;
                case PlatformType.WellelorWebsite:
                    return GPlatform.Enum.wellelor_website;
                case PlatformType.MusicWebsites:
                    return GPlatform.Enum.music_websites;
                case PlatformType.Mediaroom:
                    return GPlatform.Enum.mediaroom;
                case PlatformType.Metrological:
                    return GPlatform.Enum.metrological;
                case PlatformType.Web:
                    return GPlatform.Enum.web;
                case PlatformType.Arris:
                    return GPlatform.Enum.arris;
                case PlatformType.Espial:
                    return GPlatform.Enum.espial;
                case PlatformType.SmartTvDemo:
                    return GPlatform.Enum.smart_tv_demo;
                case PlatformType.PseudoGenerator:
                    return GPlatform.Enum.pseudo_generator;
                case PlatformType.Sonos:
                    return GPlatform.Enum.sonos;
                case PlatformType.Watermark:
                    return GPlatform.Enum.watermark;
                case PlatformType.Tivo:
                    return GPlatform.Enum.tivo;
                case PlatformType.Embed:
                    return GPlatform.Enum.embed;
                case PlatformType.SmcUsb:
                    return GPlatform.Enum.smc_usb;
                case PlatformType.Adth:
                    return GPlatform.Enum.adth;
                case PlatformType.Chromecast:
                    return GPlatform.Enum.chromecast;
                case PlatformType.Teo:
                    return GPlatform.Enum.teo;
                // The numbered future platform members are sent as their own proto counterparts
                // rather than folded into web.
                case PlatformType.FuturePlatform1:
                    return GPlatform.Enum.future_platform_1;
                case PlatformType.FuturePlatform2:
                    return GPlatform.Enum.future_platform_2;
                case PlatformType.FuturePlatform3:
                    return GPlatform.Enum.future_platform_3;
                case PlatformType.WebBusiness:
                    return GPlatform.Enum.web_business;
                case PlatformType.Osecloud:
                    return GPlatform.Enum.osecloud;
                case PlatformType.KaraokeApi:
                    return GPlatform.Enum.karaoke_api;
                default:
                    return GPlatform.Enum.web;
            }
        }

        /// <summary>
        /// Converts the asset type a search is limited to. ChannelFilterTag is the one pair whose
        /// names differ: it is sent as vibe_channel_tags. An unlisted type is sent as channel, the
        /// same as Channel.
        /// </summary>
        public virtual GSearchAssetType.Enum ToProtoSearchAssetType(SearchItemType itemType)
        {
            switch (itemType)
            {
                case SearchItemType.Video:
                    return GSearchAssetType.Enum.video;
                case SearchItemType.Track:
                    return GSearchAssetType.Enum.track;
                case SearchItemType.Artist:
                    return GSearchAssetType.Enum.artist;
                case SearchItemType.Concert:
                    return GSearchAssetType.Enum.concert;
                case SearchItemType.Channel:
                    return GSearchAssetType.Enum.channel;
                case SearchItemType.ChannelFilterTag:
                    return GSearchAssetType.Enum.vibe_channel_tags;
                case SearchItemType.MetaChannel:
                    return GSearchAssetType.Enum.meta_channel;
                default:
                    return GSearchAssetType.Enum.channel;
            }
        }

        /// <summary>
        /// Converts the sort criterion. The four listed criteria map name for name, NaturalOrder to
        /// natural_order, and an unlisted one is sent as alphabetical. ToProtoParam calls it for
        /// every set of paging parameters it builds.
        /// </summary>
        public virtual GSortCriteria.Enum ToProtoSortCriteria(SortCriteria criteria)
        {
            switch (criteria)
            {
                case SortCriteria.Alphabetical:
                    return GSortCriteria.Enum.alphabetical;
                case SortCriteria.DateAdded:
                    return GSortCriteria.Enum.date_added;
                case SortCriteria.Popularity:
                    return GSortCriteria.Enum.popularity;
                case SortCriteria.NaturalOrder:
                    return GSortCriteria.Enum.natural_order;
                default:
                    return GSortCriteria.Enum.alphabetical;
            }
        }

        /// <summary>
        /// Converts the sort direction. Only Descending yields descending; every other value,
        /// listed or not, yields ascending.
        /// </summary>
        public virtual GSortOrder.Enum ToProtoSortOrder(SortOrder order)
        {
            switch (order)
            {
                case SortOrder.Ascending:
                    return GSortOrder.Enum.ascending;
                case SortOrder.Descending:
                    return GSortOrder.Enum.descending;
                default:
                    return GSortOrder.Enum.ascending;
            }
        }

        #endregion Public ToProto with IL

        #region Public ToProto Request

        /// <summary>
        /// Builds a metadata list query. The parent and child types pass through
        /// ToProtoMetadataType, the parent id is copied as is, and the paging block comes from
        /// ToProtoParam, which also stamps the current client time. If query is null, reading its
        /// first member throws NullReferenceException.
        /// </summary>
        public GMetadataListQuery ToProtoQuery(Parameters.QueryParam query)
        {
            return new GMetadataListQuery
            {
                parent_type = ToProtoMetadataType(query.ParentType),
                parent_id = query.ParentId,
                child_type = ToProtoMetadataType(query.ChildType),
                param = ToProtoParam(query.PaginatedListOptions)
            };
        }

        /// <summary>
        /// Converts the kind of result a search should match. The five listed matchers map name for
        /// name, and an unlisted one is sent as standard_channel, the same as StandardChannel. It
        /// is not virtual, so a subclass cannot change it.
        /// </summary>
        public SearchMetadataRequest.ResultDataMatcher.Enum ToProtoSearchDataMatcher(SearchDataMatcherType type)
        {
            switch (type)
            {
                case SearchDataMatcherType.ArtistWithVideo:
                    return DataMatcher.Enum.artist_with_video;
                case SearchDataMatcherType.ArtistWithStation:
                    return DataMatcher.Enum.artist_with_station;
                case SearchDataMatcherType.ArtistWithKaraoke:
                    return DataMatcher.Enum.artist_with_karaoke;
                case SearchDataMatcherType.VibeChannel:
                    return DataMatcher.Enum.vibe_channel;
                case SearchDataMatcherType.StandardChannel:
                    return DataMatcher.Enum.standard_channel;
                default:
                    return DataMatcher.Enum.standard_channel;
            }
        }

        #endregion Public ToProto Request

        #region Internal Enum Converter

        /// <summary>
        /// Maps the premium trial type. fixed_date is read as Fixed, interval as Interval, and none
        /// or any unlisted value as None. Being internal, only code in the same assembly can call
        /// it.
        /// </summary>
        internal static PremiumTrialType ToWellelorPremiumTrialType(GPremiumTrialType.Enum type)
        {
            switch (type)
            {
                case GPremiumTrialType.Enum.fixed_date:
                    return PremiumTrialType.Fixed;
                case GPremiumTrialType.Enum.none:
                    return PremiumTrialType.None;
                case GPremiumTrialType.Enum.interval:
                    return PremiumTrialType.Interval;
                default:
                    return PremiumTrialType.None;
            }
        }

        /// <summary>
        /// An unknown referrer is treated as Cyrodor.
        /// </summary>
        internal static Referrer ToWellelorReferrer(GReferrer.Enum referrer)
        {
            // Only smc yields the model's SMC member. The first case and the fallback give the
            // same result, so an explicit value and an unrecognized one cannot be told apart
            // afterwards.
            switch (referrer)
            {
                case GReferrer.Enum.cyrodor:
                    return Referrer.Cyrodor;
                case GReferrer.Enum.smc:
                    return Referrer.SMC;
                default:
                    return Referrer.Cyrodor;
            }
        }

        #endregion Internal Enum Converter

        #region Private Functions

        /// <summary>
        /// Renders a protobuf message as indented text by reflection. It writes a header line with
        /// the runtime type name, an opening brace, one "Name: value" entry per property, then a
        /// closing brace. depthLevelSeparator is the indentation prefix for the current level:
        /// nested messages recurse with four more spaces and collection elements with eight more,
        /// so depth shows as leading spaces. Properties appear in the order reflection returns
        /// them.
        /// </summary>
        private static string ToStringFormat(IExtensible protoData, string depthLevelSeparator)
        {
            Type type = protoData.GetType();
            IEnumerable<PropertyInfo> membersInfo = type.GetRuntimeProperties();
            // The builder starts with a line break, so every rendered message, nested ones
            // included, begins on a fresh line. When the result is appended after a property
            // label, the nested message therefore appears below that label.
            StringBuilder formater = new StringBuilder("\r\n");

            // Example at the top level, with no indentation, for a message of runtime type
            // GProduct: the text so far is a line break, "Protobuf Type: GProduct", a line break
            // and "{" followed by a line break. The doubled braces in the format string produce
            // literal braces.
            formater.AppendFormat(CultureInfo.InvariantCulture,
                                  "{0}Protobuf Type: {1}\r\n{2}{{\r\n",
                                  depthLevelSeparator,
                                  type.Name,
                                  depthLevelSeparator);

            // Each property first gets its label, indented four spaces past the current level;
            // what follows depends on the kind of value.
            foreach (PropertyInfo memberInfo in membersInfo)
            {
                formater.AppendFormat(CultureInfo.InvariantCulture,
                                      "{0}    {1}: ",
                                      depthLevelSeparator,
                                      memberInfo.Name);

                // The null second argument reads the property without an index.
                object value = memberInfo.GetValue(protoData, null);

                if (value != null)
                {
                    // Any generic runtime type is treated as a possible collection. Arrays and
                    // strings are not generic types, so they skip this branch and are written
                    // through ToString below; a byte array therefore shows its type name, not its
                    // contents.
                    if (value.GetType().GetTypeInfo().IsGenericType)
                    {
                        IEnumerable collection = value as IEnumerable;

                        // A generic value that is not enumerable appends nothing at all, not even
                        // a line break, so the next property's label continues on the same line.
                        if (collection != null)
                        {
                            IEnumerator enumerator = collection.GetEnumerator();

                            // The collection opens on its own line, with a brace indented four
                            // spaces past the current level. An empty collection yields only the
                            // opening and closing braces.
                            formater.AppendFormat(CultureInfo.InvariantCulture, "\r\n{0}    {{", depthLevelSeparator);

                            while (enumerator.MoveNext())
                            {
                                // Null elements are skipped without any marker, so a rendered list
                                // can show fewer entries than its Count.
                                if (enumerator.Current != null)
                                {
                                    IExtensible childProtoData = enumerator.Current as IExtensible;

                                    if (childProtoData != null)
                                    {
                                        // Element messages recurse with eight extra spaces. The
                                        // child text begins with its own line break, so the prefix
                                        // written before it ends up as trailing spaces on the
                                        // previous line, and the child indents itself with the
                                        // longer separator.
                                        formater.AppendFormat(CultureInfo.InvariantCulture,
                                                              "{0}        {1}",
                                                              depthLevelSeparator,
                                                              ToStringFormat(childProtoData,
                                                                             "        " + depthLevelSeparator));
                                    }
                                    else
                                    {
                                        // Other elements, such as numbers, strings or enum values,
                                        // are written on a new line eight spaces past the current
                                        // level. Because AppendFormat gets the invariant culture,
                                        // a formattable element such as a double 1.5 always prints
                                        // as 1.5 here.
                                        formater.AppendFormat(CultureInfo.InvariantCulture,
                                                              "\r\n{0}        {1}",
                                                              depthLevelSeparator,
                                                              enumerator.Current);
                                    }
                                }
                            }

                            // Closes the collection with a brace at the same indentation as the
                            // opening one, then ends the line, so the next property starts fresh.
                            formater.AppendFormat(CultureInfo.InvariantCulture, "\r\n{0}    }}\r\n", depthLevelSeparator);
                        }
                    }
                    else
                    {
                        // Non-generic values follow this path. A nested message recurses with four
                        // extra spaces and appears on the lines below its label, since the
                        // recursive text starts with a line break. Anything else is written with
                        // ToString.
                        IExtensible childProtoData = value as IExtensible;

                        // Unlike collection elements, a single value goes through plain ToString,
                        // which uses the current culture. A double 1.5 in a single property can
                        // therefore print as 1,5 on a device whose culture uses a comma decimal
                        // separator, while the same number inside a list prints 1.5.
                        formater.AppendLine(childProtoData != null
                            ? ToStringFormat(childProtoData, "    " + depthLevelSeparator)
                            : value.ToString());
                    }
                }
                else
                {
                    // A null property value is written as the word null and ends the line, so
                    // unset references remain visible in the dump.
                    formater.AppendLine("null");
                }
            }

            // The closing brace sits at the current level with no trailing line break. For a
            // nested message, the caller's AppendLine or the next collection entry's leading line
            // break supplies it, and the top-level result ends on the brace.
            formater.AppendFormat(CultureInfo.InvariantCulture, "{0}}}", depthLevelSeparator);

            return formater.ToString();
        }

        #endregion Private Functions
    }
}
