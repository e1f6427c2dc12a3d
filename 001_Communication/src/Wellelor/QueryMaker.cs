/*
 * Builds one typed request object per server query, fills it from the caller's arguments and from
 * the injected server configuration, queues it through the request manager, and returns a promise
 * typed to the expected result model. Most methods link the manager's untyped promise to the typed
 * one with ChainResultTo. A few attach OnThen and OnOtherwise handlers by hand instead: either
 * they fulfill with null for calls whose answer carries no data, or they cast the returned
 * DataModel to the expected type. The session provider is read only by the privacy policy and
 * terms queries, which choose a session or session-less request each time they are called. The
 * readonly fields are set once in the constructor, and no method changes them.
 */
using System;
using System.Collections.Generic;
using Communication.Wellelor.Request.Implementation;
using Communication.Wellelor.Request.Parameters;
using Communication.Wellelor.Model;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Extension;

namespace Communication.Wellelor
{
	internal class QueryMaker : IQueries, IDisposable
	{
		/// <summary>
		/// Queues every request built here and returns the untyped promise that each method turns
		/// into its typed result promise.
		/// </summary>
		private readonly IRequestManager requestManager;
		/// <summary>
		/// Supplies language, platform, product, client app and client version, so callers pass
		/// only per-call data.
		/// </summary>
		private readonly IServerConfig serverConfig;

		/// <summary>
		/// Read only by GetPrivacyPolicy and GetTermsAndConditions, to pick between the session and
		/// session-less request variants.
		/// </summary>
		private readonly ISessionProvider sessionProvider;

		/// <summary>
		/// Each dependency throws ArgumentNullException when null. The checks run in parameter
		/// order, so a null session provider is reported even when the other two are also null.
		/// </summary>
		public QueryMaker(ISessionProvider sessionProvider, IRequestManager requestManager, IServerConfig serverConfig)
		{
			this.sessionProvider = sessionProvider ?? throw new ArgumentNullException("sessionProvider");
			this.requestManager = requestManager ?? throw new ArgumentNullException("requestManager");
			this.serverConfig = serverConfig ?? throw new ArgumentNullException("serverConfig");

		}

		/// <summary>
		/// The answer carries nothing the caller uses, so the typed promise is fulfilled with null
		/// as its CyrodorVoid value once the queued request succeeds.
		/// </summary>
		public Promise<CyrodorVoid, Error> AuthenticateDeviceQrCode(string qrCode)
		{
			var authenticateDevice = new AuthenticateDeviceQrCode()
			{
				PairingCode = qrCode
			};

			var promise = new Promise<CyrodorVoid, Error>();
			var basePromise = requestManager.QueueRequest(authenticateDevice);

			// The DataModel argument is ignored; only the fact that the request succeeded is
			// passed on.
			basePromise.OnThen += (DataModel d) =>
			{
				promise.Fulfill(null);
			};

			// The caller's Fail method is subscribed directly, so the Error from the manager
			// reaches the caller unchanged.
			basePromise.OnOtherwise += promise.Fail;

			return promise;
		}

		/// <summary>
		/// Sends one request for all the given lists. Tokens are appended in enumeration order, so
		/// three lists give three tokens, and one PaginatedListCollection comes back for the batch.
		/// </summary>
		public Promise<PaginatedListCollection, Error> ChangePage(ChangePageAction action, IEnumerable<PaginatedList> paginatedLists)
		{
			var changePageRequest = new ChangePage()
			{
				Action = action
			};

			foreach (var paginatedList in paginatedLists.Safe())
				changePageRequest.PaginationTokens.Add(paginatedList.Token);

			var promise = new Promise<PaginatedListCollection, Error>();
			// ChainResultTo links the queued request's outcome to the typed promise. Most queries
			// below use this pattern instead of hand-written handlers.
			requestManager.QueueRequest(changePageRequest).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// The client version comes from server config, not from the caller, so every message
		/// reports the version of the running client next to the user's category, email, name and
		/// comment.
		/// </summary>
		public Promise<CyrodorVoid, Error> ContactUs(string contactUsCategoryKey, string email, string name, string comment)
		{
			var contactUs = new ContactUs()
			{
				Email = email,
				Name = name,
				Comment = comment,
				CategoryKey = contactUsCategoryKey,
				ClientVersion = serverConfig.ClientVersion
			};

			var promise = new Promise<CyrodorVoid, Error>();
			var basePromise = requestManager.QueueRequest(contactUs);

			// Same void-result bridge as in AuthenticateDeviceQrCode: success resolves with null,
			// and the model is discarded.
			basePromise.OnThen += (DataModel d) =>
			{
				promise.Fulfill(null);
			};

			basePromise.OnOtherwise += promise.Fail;

			return promise;
		}

		/// <summary>
		/// Standard dispose pattern: the virtual overload does the work, and SuppressFinalize tells
		/// the runtime that no finalizer run is needed for this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Language and product come from config, and only the email comes from the caller. As with
		/// the other no-result calls, success resolves the promise with null.
		/// </summary>
		public Promise<CyrodorVoid, Error> WellelorOperatorResetPassword(string email)
		{
			var resetPassword = new UserForgotPassword()
			{
				Language = serverConfig.Language,
				Product = serverConfig.Product,
				Email = email
			};

			var promise = new Promise<CyrodorVoid, Error>();
			var basePromise = requestManager.QueueRequest(resetPassword);

			basePromise.OnThen += (DataModel d) =>
			{
				promise.Fulfill(null);
			};

			basePromise.OnOtherwise += promise.Fail;

			return promise;
		}

		/// <summary>
		/// Only the paging option is sent; the result is one PaginatedList of standard channels.
		/// </summary>
		public Promise<PaginatedList, Error> GetAllStandardChannels(PaginatedListOption option)
		{
			var getAllStandardChannelsRequest = new GetAllStandardChannelsRequest()
			{
				Option = option
			};

			var promise = new Promise<PaginatedList, Error>();
			requestManager.QueueRequest(getAllStandardChannelsRequest).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// The caller's language is sent together with the client app identifier taken from config.
		/// </summary>
		public Promise<CarouselImageItemList, Error> GetCarouselItems(string language)
		{
			var getCarouselItemsRequest = new GetCarouselItemsRequest()
			{
				Language = language,
				ClientApp = serverConfig.ClientApp
			};

			var promise = new Promise<CarouselImageItemList, Error>();
			requestManager.QueueRequest(getCarouselItemsRequest).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Ids are added one at a time to the request's own collection in enumeration order, and
		/// then the data options are assigned.
		/// </summary>
		public Promise<ChannelCollection, Error> GetChannelById(IEnumerable<string> channelIds, IEnumerable<DataOption> dataOption)
		{
			var channelById = new GetChannelById();

			foreach (var channelId in channelIds.Safe())
				channelById.ChannelIds.Add(channelId);

			channelById.DataOptions = dataOption;

			var promise = new Promise<ChannelCollection, Error>();
			requestManager.QueueRequest(channelById).ChainResultTo(promise);
			return promise;
		}

		public Promise<PaginatedList, Error> GetChannelHistory(string channelId, PaginatedListOption option)
		{
			var getChannelHistory = new GetChannelHistory()
			{
				ChannelId = channelId,
				Option = option
			};

			var promise = new Promise<PaginatedList, Error>();
			requestManager.QueueRequest(getChannelHistory).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// The paging option goes into the property named PaginatedListOption here, while most
		/// other paged requests use Option.
		/// </summary>
		public Promise<PaginatedList, Error> GetChannelsByChannelListId(string id, PaginatedListOption option)
		{
			var getChannelsByChannelListId = new GetChannelsByChannelListIdRequest()
			{
				ID = id,
				PaginatedListOption = option,
			};

			var promise = new Promise<PaginatedList, Error>();
			requestManager.QueueRequest(getChannelsByChannelListId).ChainResultTo(promise);
			return promise;
		}

		public Promise<ChannelCollection, Error> GetChannelsByGenre(string genreId, IEnumerable<DataOption> dataOption)
		{
			var channelsByGenre = new GetChannelsByGenre()
			{
				GenreId = genreId,
				DataOptions = dataOption
			};

			var promise = new Promise<ChannelCollection, Error>();
			requestManager.QueueRequest(channelsByGenre).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Takes no arguments and adds no config values; the request is queued as constructed.
		/// </summary>
		public Promise<ContactUsCategoryCollection, Error> GetContactUsCategories()
		{
			var request = new GetContactUsCategories();
			var promise = new Promise<ContactUsCategoryCollection, Error>();
			requestManager.QueueRequest(request).ChainResultTo(promise);
			return promise;
		}

		public Promise<ExclusivitiesCollection, Error> GetExclusivities(IEnumerable<DataOption> option)
		{
			var getExclusivities = new GetExclusivities()
			{
				DataOptions = option
			};

			var promise = new Promise<ExclusivitiesCollection, Error>();
			requestManager.QueueRequest(getExclusivities).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Convenience overload that forwards to the channel-aware overload below with an empty
		/// channel id, so both overloads share one request-building path.
		/// </summary>
		public Promise<PaginatedList, Error> GetFavorites(IEnumerable<LikeableType> likeableTypes, LikeStatus likeStatus, PaginatedListOption option)
		{
			return GetFavorites(likeableTypes, likeStatus, option, "");
		}

		/// <summary>
		/// Channel, like status and paging are set in the initializer. The liked types are then
		/// appended one by one to the request's own list, so two types give two entries.
		/// </summary>
		public Promise<PaginatedList, Error> GetFavorites(IEnumerable<LikeableType> likeableTypes, LikeStatus likeStatus, PaginatedListOption option, string channelId)
		{
			var getFavorites = new GetFavorites()
			{
				ChannelId = channelId,
				LikeStatus = likeStatus,
				Option = option
			};

			foreach (var type in likeableTypes.Safe())
				getFavorites.LikeableTypes.Add(type);

			var promise = new Promise<PaginatedList, Error>();
			requestManager.QueueRequest(getFavorites).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Uses the session-less features request and fills it only from the client IP and mobile
		/// network name passed in.
		/// </summary>
		public Promise<FeatureList, Error> GetFeatures(string clientIp, string mobileNetworkName)
		{
			var getFeatures = new GetFeaturesWithoutSession()
			{
				ClientIPAdress = clientIp,
				MobileNetworkName = mobileNetworkName
			};

			var promise = new Promise<FeatureList, Error>();
			requestManager.QueueRequest(getFeatures).ChainResultTo(promise);
			return promise;
		}

		public Promise<GenreCollection, Error> GetGenres(IEnumerable<DataOption> dataOption)
		{
			var genres = new GetGenres()
			{
				DataOptions = dataOption
			};

			var promise = new Promise<GenreCollection, Error>();
			requestManager.QueueRequest(genres).ChainResultTo(promise);
			return promise;
		}

		public Promise<SectionItemList, Error> GetItemSection(string pageID, string sectionID)
		{
			var getItemSection = new GetItemSectionRequest()
			{
				PageID = pageID,
				SectionID = sectionID
			};

			var promise = new Promise<SectionItemList, Error>();
			requestManager.QueueRequest(getItemSection).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// The query parameters are assigned as one sequence; the result is a collection with one
		/// paginated list per returned list.
		/// </summary>
		public Promise<PaginatedListCollection, Error> GetMetadataLists(IEnumerable<QueryParam> query)
		{
			var getMetadataLists = new GetMetadataLists()
			{
				Queries = query
			};

			var promise = new Promise<PaginatedListCollection, Error>();
			requestManager.QueueRequest(getMetadataLists).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Resolved by hand rather than with ChainResultTo. The manager's DataModel is cast to
		/// PaginatedList, so the cast needs the server's model to be a PaginatedList, or it throws
		/// InvalidCastException inside the handler.
		/// </summary>
		public Promise<PaginatedList, Error> GetNewChannels(PaginatedListOption option)
		{
			var promise = new Promise<PaginatedList, Error>();

			var newChannels = new GetNewChannels()
			{
				Option = option
			};

			var basePromise = requestManager.QueueRequest(newChannels);

			basePromise.OnThen += (DataModel model) =>
			{
				promise.Fulfill((PaginatedList)model);
			};

			basePromise.OnOtherwise += promise.Fail;

			return promise;
		}

		/// <summary>
		/// Requests the section layout of one page; GetItemSection then fetches the items of a
		/// single section by page and section id.
		/// </summary>
		public Promise<PageCollection, Error> GetPageStructure(string pageID)
		{
			var getPageStructureRequest = new GetPageStructureRequest()
			{
				PageID = pageID
			};

			var promise = new Promise<PageCollection, Error>();
			requestManager.QueueRequest(getPageStructureRequest).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Language comes from config. Client IP and network name are set only when they are
		/// neither null nor empty. For example, a null IP with a network name sends just the
		/// network name and leaves ClientIPAdress at its default.
		/// </summary>
		public Promise<ProviderListCollection, Error> GetAutoDetectedOperators(IEnumerable<DataOption> dataOption, string clientIp, string mobileNetworkName)
		{
			var operatorList = new GetAutoDetectedOperators()
			{
				Language = serverConfig.Language,
				DataOptions = dataOption
			};

			if (!string.IsNullOrEmpty(clientIp))
				operatorList.ClientIPAdress = clientIp;

			if (!string.IsNullOrEmpty(mobileNetworkName))
				operatorList.MobileNetworkName = mobileNetworkName;

			var promise = new Promise<ProviderListCollection, Error>();
			requestManager.QueueRequest(operatorList).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// The request type is chosen at call time. With a valid session the plain request is sent.
		/// Otherwise the session-less variant is sent, carrying language, platform and product from
		/// config.
		/// </summary>
		public Promise<Content, Error> GetPrivacyPolicy()
		{
			Request.BaseRequest privacyPolicyRequest;
			if (sessionProvider.IsSessionValid)
			{
				privacyPolicyRequest = new GetPrivacyPolicy();
			}
			else
			{
				privacyPolicyRequest = new GetPrivacyPolicyWithoutSession()
				{
					Language = serverConfig.Language,
					Platform = serverConfig.Platform,
					Product = serverConfig.Product
				};
			}

			var promise = new Promise<Content, Error>();
			requestManager.QueueRequest(privacyPolicyRequest).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// The caller's paging and three flags are set first, then the tune-channel and
		/// tune-vibe-channel event types are added, so every request built here includes both event
		/// types.
		/// </summary>
		public Promise<PaginatedList, Error> GetProfileTuneHistory(PaginatedListOption option, bool uniqueTunes, bool aggregateTunes, bool filterEmptyDetails)
		{
			var request = new GetProfileTuneHistory()
			{
				Option = option,
				UniqueTunes = uniqueTunes,
				AggregateTunes = aggregateTunes,
				FilterEmptyDetails = filterEmptyDetails
			};

			request.EventTypes.Add(HistoryItem.EventType.TuneChannel);
			request.EventTypes.Add(HistoryItem.EventType.TuneVibeChannel);

			var promise = new Promise<PaginatedList, Error>();
			requestManager.QueueRequest(request).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Fetches the entries behind one tune history item, identified by the detail id the caller
		/// got from GetProfileTuneHistory results.
		/// </summary>
		public Promise<PaginatedList, Error> GetProfileTuneHistoryDetail(string tuneEventDetailId, PaginatedListOption option)
		{
			var request = new GetProfileTuneHistoryDetail()
			{
				TuneEventDetailUniqueId = tuneEventDetailId,
				Option = option
			};

			var promise = new Promise<PaginatedList, Error>();
			requestManager.QueueRequest(request).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// The operator id from the caller is combined with language and platform from config, plus
		/// the data options.
		/// </summary>
		public Promise<Provider, Error> GetProviderById(string id, IEnumerable<DataOption> dataOption)
		{
			var operatorDetails = new GetOperator()
			{
				OperatorId = id,
				Language = serverConfig.Language,
				Platform = serverConfig.Platform,
				DataOptions = dataOption
			};

			var promise = new Promise<Provider, Error>();
			requestManager.QueueRequest(operatorDetails).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Same config-derived language and platform as GetProviderById, but with no id, so a
		/// collection of provider lists comes back.
		/// </summary>
		public Promise<ProviderListCollection, Error> GetProviderList(IEnumerable<DataOption> dataOption)
		{
			var operatorList = new GetOperatorList()
			{
				Language = serverConfig.Language,
				Platform = serverConfig.Platform,
				DataOptions = dataOption
			};

			var promise = new Promise<ProviderListCollection, Error>();
			requestManager.QueueRequest(operatorList).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Sends only the data options, with no operator id and no config values, unlike
		/// GetProviderById and GetProviderList.
		/// </summary>
		public Promise<Provider, Error> GetProviderWithSession(IEnumerable<DataOption> dataOption)
		{
			var operatorGetter = new GetOperatorWithSession()
			{
				DataOptions = dataOption
			};

			var promise = new Promise<Provider, Error>();
			requestManager.QueueRequest(operatorGetter).ChainResultTo(promise);
			return promise;
		}

		public Promise<PaginatedList, Error> GetRecommendations(PaginatedListOption option)
		{
			var recommendation = new GetRecommendations()
			{
				Option = option
			};

			var promise = new Promise<PaginatedList, Error>();
			requestManager.QueueRequest(recommendation).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// The text, paging option and both filter lists are passed into the request exactly as
		/// received.
		/// </summary>
		public Promise<SearchResultCollection, Error> GetSearchResult(string searchText, PaginatedListOption option, List<SearchItemType> searchItemTypes, List<SearchDataMatcherType> dataMatcherTypes)
		{
			var search = new SearchMetadata()
			{
				SearchText = searchText,
				SearchItemTypes = searchItemTypes,
				DataMatcherTypes = dataMatcherTypes,
				Option = option
			};

			var promise = new Promise<SearchResultCollection, Error>();
			requestManager.QueueRequest(search).ChainResultTo(promise);
			return promise;
		}

		public Promise<ServerInfo, Error> GetServerInfo()
		{
			var serverInfo = new GetServerInfo();
			var promise = new Promise<ServerInfo, Error>();
			requestManager.QueueRequest(serverInfo).ChainResultTo(promise);
			return promise;
		}

		public Promise<ShareText, Error> GetShareText(string channelId)
		{
			var getShareText = new GetShareText()
			{
				ChannelId = channelId
			};

			var promise = new Promise<ShareText, Error>();
			requestManager.QueueRequest(getShareText).ChainResultTo(promise);
			return promise;
		}

		public Promise<SkipLimitConfiguration, Error> GetSkipLimitConfiguration()
		{
			var getSkipLimitConfiguration = new GetSkipLimitConfiguration();
			var promise = new Promise<SkipLimitConfiguration, Error>();
			requestManager.QueueRequest(getSkipLimitConfiguration).ChainResultTo(promise);
			return promise;
		}

		public Promise<ChannelCollection, Error> GetSmartTunerChannels(string seedChannelId, IEnumerable<DataOption> dataOption)
		{
			var tunerChannels = new GetSmartTunerChannels()
			{
				SeedChanelId = seedChannelId,
				DataOptions = dataOption
			};

			var promise = new Promise<ChannelCollection, Error>();
			requestManager.QueueRequest(tunerChannels).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Song ids are added one at a time in enumeration order before the data options are
		/// assigned.
		/// </summary>
		public Promise<SongList, Error> GetSongs(IEnumerable<string> songIds, IEnumerable<DataOption> dataOption)
		{
			var songs = new GetSongs();

			foreach (var songId in songIds.Safe())
				songs.SongList.Add(songId);

			songs.DataOptions = dataOption;

			var promise = new Promise<SongList, Error>();
			requestManager.QueueRequest(songs).ChainResultTo(promise);
			return promise;
		}

		public Promise<StoreAccount, Error> GetStoreAccount(StoreType store)
		{
			var getStoreAccount = new GetStoreAccount()
			{
				Store = store
			};

			var promise = new Promise<StoreAccount, Error>();
			requestManager.QueueRequest(getStoreAccount).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Only the platform from config is sent; the caller supplies nothing.
		/// </summary>
		public Promise<StoreAvailability, Error> GetStoreAvailability()
		{
			var storeAvailability = new GetStoreAvailability { Platform = serverConfig.Platform };
			var promise = new Promise<StoreAvailability, Error>();
			requestManager.QueueRequest(storeAvailability).ChainResultTo(promise);
			return promise;
		}

		public Promise<StoreAvailableProducts, Error> GetStoreAvailableProducts()
		{
			var getStoreAvailableProducts = new GetStoreAvailableProductsRequest()
			{
				Platform = serverConfig.Platform
			};

			var promise = new Promise<StoreAvailableProducts, Error>();
			requestManager.QueueRequest(getStoreAvailableProducts).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Same session check as GetPrivacyPolicy. Without a valid session, the session-less
		/// variant carries language, platform and product from config.
		/// </summary>
		public Promise<Content, Error> GetTermsAndConditions()
		{
			Request.BaseRequest termAndConditionRequest;
			if (sessionProvider.IsSessionValid)
			{
				termAndConditionRequest = new GetTermsAndConditions();
			}
			else
			{
				termAndConditionRequest = new GetTermsAndConditionsWithoutSession()
				{
					Language = serverConfig.Language,
					Platform = serverConfig.Platform,
					Product = serverConfig.Product
				};
			}

			var promise = new Promise<Content, Error>();
			requestManager.QueueRequest(termAndConditionRequest).ChainResultTo(promise);
			return promise;
		}

		public Promise<PaginatedList, Error> GetTopChannels(PaginatedListOption option)
		{
			var getTopChannelRequest = new GetTopChannels()
			{
				Option = option
			};

			var promise = new Promise<PaginatedList, Error>();
			requestManager.QueueRequest(getTopChannelRequest).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// The back URL is sent as given; the answer is typed as UserPreferenceCenterData.
		/// </summary>
		public Promise<UserPreferenceCenterData, Error> GetUserPreferenceCenterUri(string backUrl)
		{
			var getUserPreferenceCenterUriRequest = new GetCommunicationPreferenceCenterUrl()
			{
				BackUrl = backUrl,
			};

			var promise = new Promise<UserPreferenceCenterData, Error>();
			requestManager.QueueRequest(getUserPreferenceCenterUriRequest).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Resolved by hand: the returned DataModel is cast to Channel, so the cast needs a Channel
		/// model from the server. Errors are forwarded unchanged through Fail.
		/// </summary>
		public Promise<Channel, Error> SaveMetaChannelOptionsSelection(string channelId, MetaChannelCategory[] categories)
		{
			var promise = new Promise<Channel, Error>();
			var saveMetaChannelCategories = new SaveMetaChannelOptionsSelection()
			{
				ChannelId = channelId,
				Categories = categories
			};

			var basePromise = requestManager.QueueRequest(saveMetaChannelCategories);

			basePromise.OnThen += (DataModel model) =>
			{
				promise.Fulfill((Channel)model);
			};

			basePromise.OnOtherwise += promise.Fail;

			return promise;
		}

		/// <summary>
		/// All five arguments go into one request, and the answer is chained through as a
		/// SetLikeStatusAnswer.
		/// </summary>
		public Promise<SetLikeStatusAnswer, Error> SetLikeStatus(LikeableType likeableType, string id, LikeStatus likeStatus, string channelId, bool isPlaying)
		{
			var request = new SetLikeStatus()
			{
				Id = id,
				LikeStatus = likeStatus,
				LikeableType = likeableType,
				ChannelId = channelId,
				IsPlaying = isPlaying
			};
			var promise = new Promise<SetLikeStatusAnswer, Error>();
			requestManager.QueueRequest(request).ChainResultTo(promise);
			return promise;
		}

		/// <summary>
		/// Override point for derived types; Dispose() calls it with disposing set to true.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
