/*
 * Answers browse requests from the car by media id. The root id yields the three fixed tabs, each
 * tab id runs one server query, and a genre id (the genre prefix plus the genre id) lists that
 * genre's channels. Every query's promise is forwarded into a list of CarItem through a converter,
 * and failures pass through unchanged. Session refresh and log-off are subscribed to at
 * construction and unsubscribed in Dispose, and both are turned into OnUpdateTabs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Communication.Wellelor;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request.Parameters;
using Cyrodor.UI.Utils;

namespace Wellelor.Core.Auto
{
    /// <summary>
    /// The media tree shown in the car: three tabs under the root (recently played channels, the
    /// channels by genre, the top channels), read from the server when asked.
    /// </summary>
    public class CarManager : IDisposable
    {
        public const string RootId = "__ROOT__";
        public const string HistoryTabId = "__HISTORY__";
        public const string ChannelsTabId = "__CHANNELS__";
        public const string ExploreTabId = "__EXPLORE__";
        /// <summary>
        /// Genre items get ids of the form GenrePrefix plus the genre id, and FetchData strips the
        /// prefix off again to query that genre.
        /// </summary>
        public const string GenrePrefix = "__GENRE__/";

        /// <summary>
        /// Used for genre channel lists. ChannelIconMedium is the image that ToChannelItems picks
        /// for each item.
        /// </summary>
        private static readonly DataOption[] ChannelOptions = { DataOption.ChannelDescription, DataOption.ChannelIconMedium };
        /// <summary>
        /// Shared by the history and explore tabs. Only one page is requested, so each tab shows at
        /// most this page of 25 items.
        /// </summary>
        private static readonly PaginatedListOption ListOption = new PaginatedListOption { PageSize = 25, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.NaturalOrder };

        private readonly IQueries queries;
        private readonly IGetSession session;

        public CarManager(IQueries queries, IGetSession session)
        {
            this.queries = queries;
            this.session = session;
            // These handlers keep this instance attached to the session until Dispose removes
            // them.
            session.OnSessionRefreshed += OnSessionRefreshed;
            session.OnSessionLogOff += RaiseUpdateTabs;
        }

        /// <summary>
        /// Raised when what the tabs show may have changed (a new session or a log-off).
        /// </summary>
        public event Action OnUpdateTabs;

        /// <summary>
        /// Reports only whether the current session is valid.
        /// </summary>
        public bool IsAccountReadyToPlay()
        {
            return session.IsSessionValid;
        }

        public Promise<IList<CarItem>, Error> FetchData(string mediaId)
        {
            var result = new Promise<IList<CarItem>, Error>();

            if (mediaId == RootId)
            {
                result.Fulfill(new List<CarItem>
                {
                    new CarItem { MediaID = HistoryTabId, Name = "Recent", Icon = Images.CarHistoryIcon, Type = CarItemType.Tab },
                    new CarItem { MediaID = ChannelsTabId, Name = "Channels", Icon = Images.CarChannelsIcon, Type = CarItemType.Tab },
                    new CarItem { MediaID = ExploreTabId, Name = "Explore", Icon = Images.CarExploreIcon, Type = CarItemType.Tab }
                });
            }
            else if (mediaId == HistoryTabId)
            {
                // History items whose Data is not a Channel are dropped by OfType.
                Forward(queries.GetProfileTuneHistory(ListOption, true, true, true), result,
                        list => ToChannelItems(list.Items.Select(item => item.Data).OfType<Channel>()));
            }
            else if (mediaId == ChannelsTabId)
            {
                // Each genre's image is the absolute URI of its medium icon, or null when the
                // icons, that image or its Uri is missing.
                Forward(queries.GetGenres(new[] { DataOption.GenreIconMedium }), result,
                        genres => genres.Genres.Select(genre => new CarItem
                        {
                            MediaID = GenrePrefix + genre.Id,
                            Name = genre.Name,
                            ImageUrl = genre.Icons?.Images.FirstOrDefault(image => image.Id == DataOption.GenreIconMedium)?.Uri?.AbsoluteUri,
                            Type = CarItemType.Genre
                        }).ToList());
            }
            else if (mediaId == ExploreTabId)
            {
                Forward(queries.GetTopChannels(ListOption), result,
                        list => ToChannelItems(list.Items.Select(item => item.Data).OfType<Channel>()));
            }
            else if (mediaId != null && mediaId.StartsWith(GenrePrefix, StringComparison.Ordinal))
            {
                Forward(queries.GetChannelsByGenre(mediaId.Substring(GenrePrefix.Length), ChannelOptions), result,
                        channels => ToChannelItems(channels.Channels));
            }
            else
            {
                // Any unrecognised id, including null, fails with NoData, and the id is included
                // in the message.
                result.Fail(new Error { ErrorType = ErrorType.NoData, Message = "Unknown media id " + mediaId });
            }

            return result;
        }

        public void Dispose()
        {
            // These must be the same handlers that the constructor added, or they stay attached.
            session.OnSessionRefreshed -= OnSessionRefreshed;
            session.OnSessionLogOff -= RaiseUpdateTabs;
        }

        /// <summary>
        /// Attaches both handlers to the query. On success the answer goes through convert, and on
        /// failure the query's Error is passed on unchanged.
        /// </summary>
        private static void Forward<T>(Promise<T, Error> query, Promise<IList<CarItem>, Error> result, Func<T, IList<CarItem>> convert)
        {
            query.OnThen += answer => result.Fulfill(convert(answer));
            query.OnOtherwise += result.Fail;
        }

        private static IList<CarItem> ToChannelItems(IEnumerable<Channel> channels)
        {
            // ToList builds the items once, when the answer arrives, instead of each time the list
            // is read.
            return channels.Select(channel => new CarItem
            {
                MediaID = channel.Id,
                Name = channel.Name,
                Description = channel.ChannelDescription,
                ImageUrl = channel.Icons?.Images.FirstOrDefault(image => image.Id == DataOption.ChannelIconMedium)?.Uri?.AbsoluteUri,
                Type = CarItemType.Channel
            }).ToList();
        }

        /// <summary>
        /// The new session itself is not used; only the notification that it changed matters.
        /// </summary>
        private void OnSessionRefreshed(Session newSession)
        {
            RaiseUpdateTabs();
        }

        private void RaiseUpdateTabs()
        {
            OnUpdateTabs?.Invoke();
        }
    }
}
