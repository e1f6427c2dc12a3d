/*
 * Read-only defaults that requests fall back on. They come in two sets: paging options for each
 * kind of list and DataOption sets for each kind of query. Changing a value here changes every
 * request that reads that default.
 */
using System.Collections.Generic;
using Communication.Wellelor.Request.Parameters;

namespace Communication.Wellelor.Request.Parameters
{
    public interface IRequestDefaultValues
    {
		/// <summary>
		/// These defaults are of type PaginatedListOption, the type taken by IQueries list calls
		/// such as GetTopChannels, GetNewChannels, GetAllStandardChannels, GetRecommendations and
		/// GetChannelHistory.
		/// </summary>
		PaginatedListOption DefaultChannelFilterPaginatedListOption { get; }
		PaginatedListOption DefaultPaginatedListOption { get; }
		PaginatedListOption DefaultTopChannelsPaginatedListOption { get; }
		PaginatedListOption DefaultNewChannelsPaginatedListOption { get; }
		PaginatedListOption DefaultMyChannelsPaginatedListOption { get; }
		PaginatedListOption DefaultAllStandardChannelsPaginatedListOption { get; }
		PaginatedListOption DefaultMyArtistsPaginatedListOption { get; }
		PaginatedListOption DefaultMyTracksPaginatedListOption { get; }
		PaginatedListOption DefaultMyHistoryPaginatedListOption { get; }
		PaginatedListOption DefaultChannelsPaginatedListOption { get; }
		PaginatedListOption DefaultChannelHistoryPaginatedListOption { get; }
		PaginatedListOption DefaultMyHistoryDetailPaginatedListOption { get; }
		PaginatedListOption DefaultSearchPaginatedListOption { get; }
		PaginatedListOption DefaultRecommendationsPaginatedListOption { get; }
		PaginatedListOption DefaultChannelTopTracksPaginatedListOption { get; }
		PaginatedListOption DefaultChannelTopArtistsPaginatedListOption { get; }
		PaginatedListOption DefaultArtistsChannelPaginatedListOption { get; }

		/// <summary>
		/// These sets are of type IEnumerable&lt;DataOption&gt;, the type taken by calls such as
		/// GetGenres, GetProviderList and GetChannelById. ITrackRequestFactory.CreateTrackRequest
		/// also takes two of them, one for tuning and one for next tracks.
		/// </summary>
		IEnumerable<DataOption> TuneStationDataOption { get; }
		IEnumerable<DataOption> WhatsPlayingDataOption { get; }
		IEnumerable<DataOption> GetMyTracksDataOption { get; }
		IEnumerable<DataOption> GetMyArtistsDataOption { get; }
		IEnumerable<DataOption> GetGenreDataOption { get; }
		IEnumerable<DataOption> GetCategoriesDataOption { get; }
		IEnumerable<DataOption> GetDefaultChannelsDataOption { get; }
		IEnumerable<DataOption> GetChannelInfoDataOption { get; }
		IEnumerable<DataOption> GetProviderDataOption { get; }
		IEnumerable<DataOption> GetExclusivitiesDataOption { get; }
		IEnumerable<DataOption> GetNextTrackDataOption { get; }
		IEnumerable<DataOption> GetAutoDetectedProviderDataOption { get; }
		/// <summary>
		/// GetSongs takes an IEnumerable&lt;DataOption&gt; of the same type.
		/// </summary>
		IEnumerable<DataOption> DefaultGetSongsOption { get; }
	}
}
