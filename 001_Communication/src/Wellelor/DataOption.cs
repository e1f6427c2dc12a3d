namespace Communication.Wellelor
{
    /// <summary>
    /// Data fields that can be optionally retrieved from the server.
    /// Please be judicious or this will impact performances that are already
    /// under trial and error.
    /// </summary>
    public enum DataOption
    {
        /// <summary>
        /// Bool. Shallow, linked with the parent object itself
        /// </summary>
        AlbumReview,

        /// <summary>
        /// Bool. Shallow, linked with the parent object itself
        /// </summary>
        AlbumYear,

        /// <summary>
        /// Bool. Shallow, linked with the parent object itself
        /// </summary>
        AlbumLabel,

        /// <summary>
        /// Bool. Shallow, linked with the parent object itself
        /// </summary>
        AlbumTrackCount,

        /// <summary>
        /// Bool
        /// </summary>
        AlbumArtists,

        /// <summary>
        /// Bool
        /// </summary>
        AlbumLikeStatus,

        /// <summary>
        /// Bool
        /// </summary>
        ArtistBio,

        /// <summary>
        /// Bool
        /// </summary>
        ArtistRelatedArtists,

        /// <summary>
        /// Bool
        /// </summary>
        ArtistChannels,

        /// <summary>
        /// Bool
        /// </summary>
        ArtistLikeStatus,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ArtistVideoCount,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ArtistSearchLink,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ArtistRelatedKaraokePackCount,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ArtistRelatedKaraokeCount,

        /// <summary>
        /// Bool
        /// </summary>
        ArtistRelatedKaraokeIds,

        /// <summary>
        /// Bool
        /// </summary>
        ArtistRelatedKaraokePackIds,

        /// <summary>
        /// Shallow, linked with the parent object itself.
        /// </summary>
        ChannelDescription,

        /// <summary>
        /// Shallow, linked with the parent object itself.
        /// </summary>
        ChannelArtistsDescription,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ChannelProgrammer,

        /// <summary>
        /// Bool
        /// </summary>
        ChannelFavoritesSummary,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ChannelRecentTracks,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ChannelGenre,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ChannelLikeStatus,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ChannelSmartStatus,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ChannelIsSmartEnabled,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ChannelShortDescription,

        /// <summary>
        /// Bool
        /// </summary>
        GenreChannels,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        TrackArtists,

        /// <summary>
        /// Bool
        /// </summary>
        TrackAlbum,

        /// <summary>
        /// Bool
        /// </summary>
        TrackLikeStatus,

        /// <summary>
        /// Bool, true is lyrics are available
        /// </summary>
        TrackLyricsAvailability,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        TrackSearchLink,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ProfileFavoritesSummary,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        CurrentChannel,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        VibeChannelTags,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        VideoArtists,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        VideoLikeStatus,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        VideoCoverSmall,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        VideoCoverMedium,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        VideoCoverLarge,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        VideoPlaylistCoverSmall,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        VideoPlaylistCoverMedium,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        VideoPlaylistCoverLarge,

        // --------ALBUMS --------------

        AlbumCoverSmall,

        /// <summary>
        /// Shallow, linked with the parent object itself.
        /// </summary>
        AlbumCoverMedium,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        AlbumCoverLarge,

        /// <summary>
        /// Members here have no explicit values, so inserting one shifts the numbers of all members
        /// that follow it.
        /// </summary>
        AlbumCoverBorderSmall,

        AlbumCoverBorderMedium,

        AlbumCoverBorderLarge,

        // ------ARTISTS------------

        ArtistPicSmall,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ArtistPicMedium,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ArtistPicLarge,

        ArtistPicBorderSmall,

        ArtistPicBorderMedium,

        ArtistPicBorderLarge,


        // ------CHANNELS--------------

        ChannelIconSmall,

        /// <summary>
        /// Small channel icon with padding
        /// </summary>
        ChannelIconMedium,

        ChannelIconLarge,

        ChannelIconLargeWide,

        // -------- CHANNELS-GENRE ----

        GenreIconSmall,

        GenreIconMedium,

        GenreIconLarge,

        GenreIconLabelSmall,

        GenreIconLabelMedium,

        GenreIconLabelLarge,

        GenreSilhouetteSmall,

        GenreSilhouetteMedium,

        GenreSilhouetteLarge,

        // ------PREAUTHORIZED OFFER-----

        PreauthorizedOfferSmall,

        PreauthorizedOfferMedium,

        PreauthorizedOfferLarge,

        // ------PROGRAMMER----------

        ProgrammerPicBorderSmall,

        ProgrammerPicBorderMedium,

        ProgrammerPicBorderLarge,

        ProgrammerPicSmall,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ProgrammerPicMedium,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ProgrammerPicLarge,

        ProgrammerChannels,

        ProgrammerFavoriteBands,

        ProgrammerInfluences,

        ProgrammerInterests,

        ProgrammerShortDescription,

        // ------PROVIDER------

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ProviderLogoColorSmall,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ProviderLogoColorMedium,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ProviderLogoColorLarge,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ProviderLogoWhiteSmall,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ProviderLogoWhiteMedium,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ProviderLogoWhiteLarge,

        /// <summary>
        /// Shallow, linked with the parent object itself
        /// </summary>
        ProviderChannelsHaveNumbers,

        ProviderBackgroundSmall,

        ProviderBackgroundMedium,

        ProviderBackgroundLarge,

        ProviderSplashScreenSmall,

        ProviderSplashScreenMedium,

        ProviderSplashScreenLarge,

        // ---------CONCERTS-----------

        ConcertCoverSmall,

        ConcertCoverMedium,

        ConcertCoverLarge,

        ConcertCoverPortraitSmall,

        ConcertCoverPortraitMedium,

        ConcertCoverPortraitLarge,

        ConcertArtists,

        ConcertFeaturedArtists,

        ConcertLikeStatus,

        ConcertWatchedInfo,

        PairingQrCodeSmall,

        PairingQrCodeMedium,

        PairingQrCodeLarge,

        // ------- VIBES CATEGORY ICONS -------

        VibeCategoryIconSmall,

        VibeCategoryIconMedium,

        VibeCategoryIconLarge,

        // ------- KARAOKES -------------------

        KaraokeArtists,

        KaraokeLikeStatus,

        KaraokePurchaseStatus,

        KaraokeSample,

        KaraokePackKaraokes,

        KaraokePackSavings,

        KaraokePackPosterArtSmall,

        KaraokePackPosterArtLarge,

        KaraokeRelatedKaraokePack,

        KaraokePreviewMimeTypeLink,

        ObsoleteSongLyrics,

        // ------ OPERATOR LOGO ------

        // The Logo of the operator for which we have content
        OperatorLogoSmall,

        OperatorLogoMedium,

        OperatorLogoLarge,

        // ------- KARAOKE PARTY MIX ---------

        KaraokePartyMixCoverSmall,

        KaraokePartyMixCoverMedium,

        KaraokePartyMixCoverLarge,

        KaraokeFilterArtSmall,

        KaraokeFilterArtMedium,

        KaraokeFilterArtLarge,

        KaraokeHeaderFilterArtSmall,

        KaraokeHeaderFilterArtMedium,

        KaraokeHeaderFilterArtLarge,

        KaraokeHeaderPartyMixSmall,

        KaraokeHeaderPartyMixMedium,

        KaraokeHeaderPartyMixLarge,
        
        /// <summary>
        /// When activated, GetKaraoke will support "IsInaccessible" that contains true if the karaoke is not in the current karaoke library
        /// </summary>
        KaraokeGetNotLicensedItems,

        VideoChannelIconSmall,

        VideoChannelIconMedium,
        
        /// <summary>
        /// When activated, GetKaraoke will support MetaLinks that contains information about apps that can play this karaoke
        /// </summary>
        KaraokeGetPlayLinks,

        VibeCategoryBackgroundSmall,

        VibeCategoryBackgroundMedium,

        VibeCategoryBackgroundLarge,

        // Sizes and covers named by the app (002) from another version of the API.
        Low,

        Medium,

        LocalisedAlbumCover1WideSmall,

        LocalisedAlbumCover1WideLarge,

        ContentCoverCover1WideSmall,

        ContentCoverCover1WideLarge,
    }
}
