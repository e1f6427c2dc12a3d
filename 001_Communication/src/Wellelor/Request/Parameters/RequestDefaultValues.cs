/*
 * Builds, once per instance, the DataOption sets and PaginatedListOption settings (item cap, page
 * size, sort order and criteria) that requests fall back on, and exposes them through read-only
 * IRequestDefaultValues properties. The constructor does all the work, in order. It fills the base
 * channel and track sets, creates one paginated option per request kind, then attaches the sets to
 * those options and derives the search and genre sets by copying the channel set and appending to
 * it. No member reassigns a field after construction, so each getter returns what the constructor
 * built, or a fresh array copy of it for the getters that call ToArray. Disposal has no effect in
 * this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Communication.Wellelor.Request.Parameters
{
    /// <summary>
    ///  Define a collection of default valeus
    /// by that way, we help the programer to work more fonctionnal
    ///  
    /// </summary>
    public class RequestDefaultValues : IRequestDefaultValues, IDisposable
    {
        

        #region Readonly

        
        /// <summary>
        /// The DataOption sets are kept as Lists where the constructor copies or appends to them
        /// (channel, genre, tune station) and as arrays where they are fixed at creation; all are
        /// filled before any getter can be called.
        /// </summary>
        private readonly List<DataOption> dataOptionDefaultChannel;
        private readonly List<DataOption> dataOptionDefaultGenre;
        private readonly DataOption[] dataOptionDefaultTrack;
        private readonly DataOption[] dataOptionGetCategories;
        private readonly DataOption[] dataOptionGetMyArtists;
        private readonly DataOption[] dataOptionGetAutoDetectedProvider;
        private readonly DataOption[] dataOptionGetProvider;
        private readonly List<DataOption> dataOptionTuneStation;
        /// <summary>
        /// One paginated option per request kind, each created with its own object initializer in
        /// the constructor and read back unchanged through a matching property.
        /// </summary>
        private readonly PaginatedListOption defaultAllStandardChannelsPaginatedListOption;
        private readonly PaginatedListOption defaultArtistsChannelPaginatedListOption;
        private readonly PaginatedListOption defaultChannelHistoryPaginatedListOption;
        private readonly PaginatedListOption defaultChannelsPaginatedListOption;
        private readonly PaginatedListOption defaultChannelTopArtistsPaginatedListOption;
        private readonly PaginatedListOption defaultChannelTopTracksPaginatedListOption;
        private readonly PaginatedListOption defaultMyArtistsPaginatedListOption;
        private readonly PaginatedListOption defaultMyChannelsPaginatedListOption;
        private readonly PaginatedListOption defaultMyHistoryDetailPaginatedListOption;
        private readonly PaginatedListOption defaultMyHistoryPaginatedListOption;
        private readonly PaginatedListOption defaultMyTracksPaginatedListOption;
        private readonly PaginatedListOption defaultNewChannelsPaginatedListOption;
        private readonly PaginatedListOption defaultPaginatedListOption;
        private readonly PaginatedListOption defaultRecommendationsPaginatedListOption;
        private readonly PaginatedListOption defaultSearchPaginatedListOption;
        private readonly PaginatedListOption defaultTopChannelsPaginatedListOption;
        private readonly PaginatedListOption defaultChannelFilterPaginatedListOption;

        #endregion
        

        #region Constructor

        /// <summary>
        ///  Construit une instance de la classe
        /// </summary>
        public RequestDefaultValues()
        {
            #region Data Default Channel

            // Base channel set of eight entries. It is a List because the search and genre sets
            // are built by copying it and appending; six paginated options receive it, and two
            // getters return ToArray copies of it.
            dataOptionDefaultChannel
                = new List<DataOption>();
            dataOptionDefaultChannel.Add(DataOption.ChannelDescription);
            dataOptionDefaultChannel.Add(DataOption.ChannelIconMedium);
            dataOptionDefaultChannel.Add(DataOption.ChannelIconLarge);
            dataOptionDefaultChannel.Add(DataOption.ChannelLikeStatus);
            dataOptionDefaultChannel.Add(DataOption.ChannelSmartStatus);
            dataOptionDefaultChannel.Add(DataOption.ChannelProgrammer);
            dataOptionDefaultChannel.Add(DataOption.ProgrammerPicBorderLarge);
            dataOptionDefaultChannel.Add(DataOption.VibeChannelTags);

            #endregion

            #region Default

            // Base track set of six entries. It goes to the channel history, top tracks and
            // history detail options, and it is returned as-is by four getters:
            // DefaultGetSongsOption, GetMyTracksDataOption, GetNextTrackDataOption and
            // WhatsPlayingDataOption.
            dataOptionDefaultTrack = new[]
                                    {
                                        DataOption.TrackAlbum,
                                        DataOption.TrackArtists,
                                        DataOption.TrackLikeStatus,
                                        DataOption.ArtistLikeStatus,
                                        DataOption.AlbumCoverSmall,
                                        DataOption.AlbumCoverLarge
                                    };
            #endregion

            #region GetCategories

            // Single-entry set returned only by GetCategoriesDataOption.
            dataOptionGetCategories
                = new[]
                {
                    DataOption.GenreIconMedium
                };

            #endregion

            #region Provider

            // Provider Info DataOption
            dataOptionGetMyArtists
                = new[]
                {
                    DataOption.ArtistPicMedium,
                    DataOption.ArtistLikeStatus
                };

            // Two entries, both of which also appear in the five-entry provider set built next;
            // each set is a separate array, so neither derives from the other.
            dataOptionGetAutoDetectedProvider
                = new[]
                {
                    DataOption.PreauthorizedOfferLarge,
                    DataOption.ProviderLogoWhiteMedium
                };

            // Five-entry set returned directly by GetProviderDataOption.
            dataOptionGetProvider
                = new[]
                {
                    DataOption.ProviderLogoColorMedium,
                    DataOption.ProviderLogoWhiteMedium,
                    DataOption.ProviderBackgroundLarge,
                    DataOption.PreauthorizedOfferLarge,
                    DataOption.ProviderSplashScreenLarge
                };

            #endregion

            #region TuneStation

            // Filled entry by entry instead of copying dataOptionDefaultTrack or
            // dataOptionDefaultChannel, giving 15 entries: six track entries plus nine channel
            // entries. A later change to either base set therefore does not reach it.
            dataOptionTuneStation = new List<DataOption>();

            #region dataOptionDefaultTrack
            // The same six entries, in the same order, as dataOptionDefaultTrack, repeated here by
            // value.
            dataOptionTuneStation.Add(DataOption.TrackAlbum);
            dataOptionTuneStation.Add(DataOption.TrackArtists);
            dataOptionTuneStation.Add(DataOption.TrackLikeStatus);
            dataOptionTuneStation.Add(DataOption.ArtistLikeStatus);
            dataOptionTuneStation.Add(DataOption.AlbumCoverSmall);
            dataOptionTuneStation.Add(DataOption.AlbumCoverLarge); 
            #endregion
            
            #region channel Specific
            // Seven of the eight base channel entries (VibeChannelTags is not among them), plus
            // ChannelArtistsDescription and ChannelGenre, which no other set in this class holds.
            dataOptionTuneStation.Add(DataOption.ChannelArtistsDescription);
            dataOptionTuneStation.Add(DataOption.ChannelDescription);
            dataOptionTuneStation.Add(DataOption.ChannelGenre);
            dataOptionTuneStation.Add(DataOption.ChannelIconMedium);
            dataOptionTuneStation.Add(DataOption.ChannelIconLarge);
            dataOptionTuneStation.Add(DataOption.ChannelLikeStatus);
            dataOptionTuneStation.Add(DataOption.ChannelSmartStatus);
            dataOptionTuneStation.Add(DataOption.ChannelProgrammer);
            dataOptionTuneStation.Add(DataOption.ProgrammerPicBorderLarge);
            #endregion

            #endregion

            #region Paginated
            
            // default list option
            defaultAllStandardChannelsPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 0,
                    PageSize = 25,
                    SortOrder = SortOrder.Ascending,
                    SortCriteria = SortCriteria.NaturalOrder
                };
            // Same settings as the all-standard-channels option just above, but a separately
            // constructed object. Both later receive the channel set.
            defaultArtistsChannelPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 0,
                    PageSize = 25,
                    SortOrder = SortOrder.Ascending,
                    SortCriteria = SortCriteria.NaturalOrder
                };
            // The only channel-history default sorted by DateAdded. It is descending, page size
            // 25, item cap 0, and it receives the six-entry track set below.
            defaultChannelHistoryPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 0,
                    PageSize = 25,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.DateAdded
                };
            // Differs from the all-standard-channels option only in its Descending sort order; it
            // receives the channel set below.
            defaultChannelsPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 0,
                    PageSize = 25,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.NaturalOrder
                };


            // GetChannelTopArtists
            defaultChannelTopArtistsPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 10,
                    PageSize = 25,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.Popularity,
                    DataOption = new[] { DataOption.ArtistPicMedium, DataOption.ArtistLikeStatus }
                };
            // GetChannelTopTracks
            defaultChannelTopTracksPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 10,
                    PageSize = 25,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.Popularity
                };
            // MyArtists
            defaultMyArtistsPaginatedListOption
                = new PaginatedListOption()
                {

                    MaxItem = 0,
                    PageSize = 0,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.DateAdded
                };
            // MyChannels
            defaultMyChannelsPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 0,
                    PageSize = 0,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.DateAdded
                };
            // MyHistory Detail
            defaultMyHistoryDetailPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 0,
                    PageSize = 25,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.DateAdded
                };
            // MyHistory
            defaultMyHistoryPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 0,
                    PageSize = 25,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.NaturalOrder
                };
            // MyTracks
            defaultMyTracksPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 0,
                    PageSize = 0,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.DateAdded
                };
            // New Channels
            defaultNewChannelsPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 25,
                    PageSize = 25,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.NaturalOrder
                };
            // Recommendations
            defaultRecommendationsPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 0,
                    PageSize = 25,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.NaturalOrder
                };
            // Search
            defaultSearchPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 0,
                    PageSize = 25,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.NaturalOrder
                };
            // Top Channels
            defaultTopChannelsPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 25,
                    PageSize = 25,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.NaturalOrder
                };
            // Default
            defaultPaginatedListOption
                = new PaginatedListOption();
            // CategoryFilterAndChannels
            defaultChannelFilterPaginatedListOption
                = new PaginatedListOption
                {
                    MaxItem = 0,
                    PageSize = 25,
                    SortOrder = SortOrder.Descending,
                    SortCriteria = SortCriteria.NaturalOrder
                };
            // Attaches the base sets after all options exist. dataOptionDefaultChannel goes to six
            // options, and dataOptionDefaultTrack goes to three: channel history, top tracks and
            // history detail. MyArtists, MyChannels, MyTracks, NewChannels, TopChannels and the
            // plain default get no set here, and top artists already got its own two-entry array
            // in its initializer.
            defaultAllStandardChannelsPaginatedListOption.DataOption = dataOptionDefaultChannel;
            defaultArtistsChannelPaginatedListOption.DataOption = dataOptionDefaultChannel;
            defaultChannelHistoryPaginatedListOption.DataOption = dataOptionDefaultTrack;
            defaultChannelsPaginatedListOption.DataOption = dataOptionDefaultChannel;
            defaultChannelTopTracksPaginatedListOption.DataOption = dataOptionDefaultTrack;
            defaultMyHistoryDetailPaginatedListOption.DataOption = dataOptionDefaultTrack;
            defaultMyHistoryPaginatedListOption.DataOption = dataOptionDefaultChannel;
            defaultRecommendationsPaginatedListOption.DataOption = dataOptionDefaultChannel;
            defaultChannelFilterPaginatedListOption.DataOption = dataOptionDefaultChannel;
            // Copies the channel list as it stands now (eight entries), then the collection
            // initializer calls Add twice, and List.Add appends without checking contents. The
            // search set therefore holds 10 entries, and later changes to dataOptionDefaultChannel
            // do not reach it.
            defaultSearchPaginatedListOption.DataOption =
                new List<DataOption>(dataOptionDefaultChannel) { DataOption.ArtistLikeStatus, DataOption.VibeChannelTags };

            // Built the same way as the search set: 8 copied entries plus GenreChannels and
            // VibeChannelTags gives 10. GetExclusivitiesDataOption and GetGenreDataOption both
            // return array copies of it.
            dataOptionDefaultGenre
                = new List<DataOption>(dataOptionDefaultChannel) { DataOption.GenreChannels, DataOption.VibeChannelTags};

            #endregion

        }

        #endregion
        #region IRequestDefaultValues

        #region PaginatedListOption


        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultAllStandardChannelsPaginatedListOption
        {
            // Ascending, NaturalOrder, page size 25, item cap 0, carrying the eight-entry channel
            // set attached in the constructor.
            get
            {
                return defaultAllStandardChannelsPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultArtistsChannelPaginatedListOption
        {
            get
            {
                return defaultArtistsChannelPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultChannelHistoryPaginatedListOption
        {
            get
            {
                return defaultChannelHistoryPaginatedListOption;
            }
        }

      
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultChannelsPaginatedListOption
        {
            get
            {
                return defaultChannelsPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultChannelTopArtistsPaginatedListOption
        {
            get
            {
                // Item cap 10 with page size 25, descending by Popularity. Its artist set is its
                // own array with the same two entries as GetMyArtistsDataOption, not the same
                // array.
                return defaultChannelTopArtistsPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultChannelTopTracksPaginatedListOption
        {
            get
            {
                return defaultChannelTopTracksPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public IEnumerable<DataOption> DefaultGetSongsOption
        {
            // Returns the track array field itself, typed as IEnumerable. GetMyTracksDataOption,
            // GetNextTrackDataOption and WhatsPlayingDataOption return this very same array
            // instance.
            get
            {
                return dataOptionDefaultTrack;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultMyArtistsPaginatedListOption
        {
            get
            {
                // MyArtists, MyChannels and MyTracks are the three options with page size 0. All
                // three sort descending by DateAdded and receive no DataOption set in the
                // constructor.
                return defaultMyArtistsPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultMyChannelsPaginatedListOption
        {
            get
            {
                return defaultMyChannelsPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultMyHistoryDetailPaginatedListOption
        {
            get
            {
                return defaultMyHistoryDetailPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultMyHistoryPaginatedListOption
        {
            get
            {
                return defaultMyHistoryPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultMyTracksPaginatedListOption
        {
            get
            {
                return defaultMyTracksPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultNewChannelsPaginatedListOption
        {
            get
            {
                // NewChannels and TopChannels are the only options with both item cap and page
                // size set to 25; both sort descending by NaturalOrder with no DataOption set
                // here.
                return defaultNewChannelsPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultPaginatedListOption
        {
            // This field is given a plain PaginatedListOption in the constructor, with no values
            // or DataOption set in this class.
            get
            {
                return defaultPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultRecommendationsPaginatedListOption
        {
            get
            {
                return defaultRecommendationsPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultSearchPaginatedListOption
        {
            get
            {
                // Descending, NaturalOrder, page size 25, with the 10-entry set built by copying
                // the channel list and appending two entries.
                return defaultSearchPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultTopChannelsPaginatedListOption
        {
            get
            {
                return defaultTopChannelsPaginatedListOption;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public PaginatedListOption DefaultChannelFilterPaginatedListOption
        {
            get
            {
                // Same settings as the recommendations option (descending, NaturalOrder, page size
                // 25, channel set), held in a separate object.
                return defaultChannelFilterPaginatedListOption;
            }
        }


        #endregion
        #region DataOption

        /// <summary>
        /// Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public IEnumerable<DataOption> GetCategoriesDataOption
        {
            get
            {
                // Returns the one-entry array itself, the same instance on every call.
                return dataOptionGetCategories;
            }
        }
        /// <summary>
        /// Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public IEnumerable<DataOption> GetChannelInfoDataOption
        {
            get
            {
                // ToArray builds a new array from the list on each call. Callers get a snapshot
                // and cannot change dataOptionDefaultChannel through the result;
                // GetDefaultChannelsDataOption returns the same contents the same way.
                return dataOptionDefaultChannel.ToArray();
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public IEnumerable<DataOption> GetDefaultChannelsDataOption
        {

            get
            {
                return dataOptionDefaultChannel.ToArray();
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public IEnumerable<DataOption> GetExclusivitiesDataOption
        {
            get
            {
                // Same 10 entries as GetGenreDataOption, each call producing its own new array.
                return dataOptionDefaultGenre.ToArray();
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public IEnumerable<DataOption> GetGenreDataOption
        {
            get
            {
                return dataOptionDefaultGenre.ToArray();
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public IEnumerable<DataOption> GetMyArtistsDataOption
        {

            get
            {
                // Returns the two-entry array field itself, not a copy, so every call sees the
                // same instance.
                return dataOptionGetMyArtists;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public IEnumerable<DataOption> GetMyTracksDataOption
        {

            get
            {
                return dataOptionDefaultTrack;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public IEnumerable<DataOption> GetNextTrackDataOption
        {
            get
            {
                return dataOptionDefaultTrack;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public IEnumerable<DataOption> GetAutoDetectedProviderDataOption
        {

            get
            {
                // Returns the two-entry provider array itself rather than a copy.
                return dataOptionGetAutoDetectedProvider;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public IEnumerable<DataOption> GetProviderDataOption
        {
            get
            {
                return dataOptionGetProvider;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public IEnumerable<DataOption> TuneStationDataOption
        {
            get
            {
                // Unlike the ToArray getters, this returns the 15-entry List object itself, typed
                // as IEnumerable.
                return dataOptionTuneStation;
            }
        }
        /// <summary>
        ///  Retourne la valeur par défaut pour <see cref="DataOption"/>
        /// </summary>
        public IEnumerable<DataOption> WhatsPlayingDataOption
        {
            get
            {
                // Same array instance as the songs, my-tracks and next-track getters return.
                return dataOptionDefaultTrack;
            }
        } 
        #endregion

        #region IDisposable

        /// <summary>
        ///  Dispose the current instance
        /// </summary>
        public void Dispose()
        {
            // Calls the virtual overload with true, then tells the garbage collector not to run a
            // finalizer for this object. The overload in this class is empty, so disposal only
            // does something in a derived class that overrides Dispose(bool); the default values
            // stay readable afterwards.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        ///  Dispose the current instance
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
        }

        #endregion

        #endregion

        #region Utils

        /// <summary>
        /// Appends item only when list.Contains reports it absent. Passing the same item twice
        /// leaves a single copy, and an item already in the list leaves the list unchanged.
        /// </summary>
        static void AddDataOption(ICollection<DataOption> list, DataOption item)
        {
            if (!list.Contains(item))
            {
                list.Add(item);
            }
        }

        #endregion
    }
}
