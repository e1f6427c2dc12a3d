using System.Collections.Generic;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request.Parameters;
using Cyrodor.UI.Utils;

namespace Communication.Wellelor
{
	/// <summary>
	/// Export API query contract. Each call resolves with a typed model or rejects with Error.
	/// </summary>
	public interface IQueries
	{
		/// <summary>
		/// Performs the 'Authenticate device QR code' Export API request.
		/// </summary>
		/// <returns>The device qr code.</returns>
		/// <param name="qrCode">Qr code.</param>
		Promise<CyrodorVoid, Error> AuthenticateDeviceQrCode(string qrCode);
		/// <summary>
		/// Moves the given paginated lists one page in the direction set by action and returns them
		/// as a collection.
		/// </summary>
		Promise<PaginatedListCollection, Error> ChangePage(ChangePageAction action, IEnumerable<PaginatedList> paginatedLists);
		/// <summary>
		/// Sends contact us request.
		/// </summary>
		/// <returns>The us.</returns>
		/// <param name="contactUsCategoryKey">Contact us category key.</param>
		/// <param name="email">Email.</param>
		/// <param name="name">Name.</param>
		/// <param name="comment">Comment.</param>
		Promise<CyrodorVoid, Error> ContactUs(string contactUsCategoryKey, string email, string name, string comment);

		/// <summary>
		/// Starts a password reset for a Wellelor-operator account found by email.
		/// </summary>
		Promise<CyrodorVoid, Error> WellelorOperatorResetPassword(string email);

		/// <summary>
		/// PaginatedListOption sets the page size and sort; the IRequestDefaultValues defaults suit
		/// each list.
		/// </summary>
		Promise<PaginatedList, Error> GetAllStandardChannels( PaginatedListOption option );
		Promise<CarouselImageItemList, Error> GetCarouselItems(string language);
		/// <summary>
		/// Takes several channel ids at once; DataOption picks which optional fields the server
		/// fills in.
		/// </summary>
		Promise<ChannelCollection, Error> GetChannelById (IEnumerable<string> channelId, IEnumerable<DataOption> dataOption);
		Promise<PaginatedList, Error> GetChannelHistory(string channelId, PaginatedListOption option);
		Promise<PaginatedList, Error> GetChannelsByChannelListId(string id, PaginatedListOption option);
		Promise<ChannelCollection, Error> GetChannelsByGenre(string genreId, IEnumerable<DataOption> dataOption);
		Promise<ContactUsCategoryCollection, Error> GetContactUsCategories();
		Promise<ExclusivitiesCollection, Error> GetExclusivities(IEnumerable<DataOption> option);
		/// <summary>
		/// Gets the favorites.
		/// 'Favorites' is legacy naming, in the app those are named 'Likes'.
		/// </summary>
		/// <returns>The favorites.</returns>
		/// <param name="likeableTypes">Likeable types. You can pass them null for all likeable type.</param>
		/// <param name="likeStatus">Like status. Unsetted value won't be filterd, its equivalent to None and All, deprecated on the server.</param>
		/// <param name="option">Option.</param>
		Promise<PaginatedList, Error> GetFavorites(IEnumerable<LikeableType> likeableTypes, LikeStatus likeStatus, PaginatedListOption option);
		/// <summary>
		/// The same as the overload above, but with results limited to one channel.
		/// </summary>
		Promise<PaginatedList, Error> GetFavorites(IEnumerable<LikeableType> likeableTypes, LikeStatus likeStatus, PaginatedListOption option, string channelId);
		/// <summary>
		/// The client IP and mobile network name let the server pick features by network or region.
		/// </summary>
		Promise<FeatureList, Error> GetFeatures(string clientIp, string mobileNetworkName);
		Promise<GenreCollection, Error> GetGenres(IEnumerable<DataOption> dataOption);
		/// <summary>
		///  Gets the item section ordered list, as displayed on the GUI
		/// </summary>
		/// <returns>The ordered item list.</returns>
		/// <param name="pageID">Page ID.</param>
		/// <param name="sectionID">Section ID.</param>
		Promise<SectionItemList, Error> GetItemSection (string pageID, string sectionID);
		Promise<PaginatedListCollection, Error> GetMetadataLists(IEnumerable<QueryParam> query);
		Promise<PaginatedList, Error> GetNewChannels(PaginatedListOption option);
		Promise<PageCollection, Error> GetPageStructure(string pageID);
		/// <summary>
		/// Finds operators from the client's IP and mobile network, for use with
		/// LinkAutoDetectedProvider.
		/// </summary>
		Promise<ProviderListCollection, Error> GetAutoDetectedOperators( IEnumerable<DataOption> dataOption, string clientIp, string mobileNetworkName);
		Promise<Content, Error> GetPrivacyPolicy();
		/// <summary>
		/// The flags merge repeated tunes, group tunes together, and leave out entries that have no
		/// details.
		/// </summary>
		Promise<PaginatedList, Error> GetProfileTuneHistory(PaginatedListOption option, bool uniqueTunes, bool aggregateTunes, bool filterEmptyDetails);
		Promise<PaginatedList, Error> GetProfileTuneHistoryDetail(string tuneEventDetailId, PaginatedListOption option);
		Promise<Provider, Error> GetProviderById(string id, IEnumerable<DataOption> dataOption);
		Promise<ProviderListCollection, Error> GetProviderList(IEnumerable<DataOption> dataOption);
		Promise<Provider, Error> GetProviderWithSession( IEnumerable<DataOption> dataOption);
		Promise<PaginatedList, Error> GetRecommendations(PaginatedListOption option);
		/// <summary>
		/// Results are limited to the given item types and matcher types.
		/// </summary>
		Promise<SearchResultCollection, Error> GetSearchResult(string searchText, PaginatedListOption option, System.Collections.Generic.List<SearchItemType> searchItemTypes, System.Collections.Generic.List<SearchDataMatcherType>dataMatcherTypes);
		Promise<ServerInfo, Error> GetServerInfo();
		Promise<ShareText, Error> GetShareText(string channelId);
		/// <summary>
		/// Gives the server limits on how many tracks may be skipped.
		/// </summary>
		Promise<SkipLimitConfiguration, Error> GetSkipLimitConfiguration();
		Promise<ChannelCollection, Error> GetSmartTunerChannels(string seedChannelId, IEnumerable<DataOption> dataOption);
		Promise<SongList, Error> GetSongs(IEnumerable<string> songIds, IEnumerable<DataOption> dataOption);
		/// <summary>
		/// Gets the account for one purchase store.
		/// </summary>
		Promise<StoreAccount, Error> GetStoreAccount(StoreType store);
		/// <summary>
		/// This is a mobile-app-only call.
		/// Gets the platform and country ability to purchase on purchase stores.
		/// Will return Default value if the coutry is unknown.
		/// </summary>
		/// <returns>The store availability.</returns>
		Promise<StoreAvailability, Error> GetStoreAvailability();
		/// <summary>
		/// This is a mobile-app-only call.
		/// Gets the platform and store product ID from purchase stores.
		/// </summary>
		/// <returns>The store availability.</returns>
		Promise<StoreAvailableProducts, Error> GetStoreAvailableProducts();
		Promise<Content, Error> GetTermsAndConditions();
		Promise<PaginatedList, Error> GetTopChannels(PaginatedListOption option);
		/// <summary>
		/// backUrl is where the preference-center page sends the user back once done.
		/// </summary>
		Promise<UserPreferenceCenterData, Error> GetUserPreferenceCenterUri(string backUrl);
		/// <summary>
		/// Saves the selected meta-channel categories and resolves with the updated channel.
		/// </summary>
		Promise<Channel, Error> SaveMetaChannelOptionsSelection(string channelId, MetaChannelCategory[] categories);
		/// <summary>
		/// Sets the like status.
		/// </summary>
		/// <returns>The like status.</returns>
		/// <param name="likeableType">Likeable type.</param>
		/// <param name="id">Identifier.</param>
		/// <param name="likeStatus">Like status.</param>
		/// <param name="channelId">Channel identifier.</param>
		/// <param name="isPlayin">Is playing.</param>
		Promise<SetLikeStatusAnswer, Error> SetLikeStatus(LikeableType likeableType, string id, LikeStatus likeStatus, string channelId, bool isPlayin);
	}
}
