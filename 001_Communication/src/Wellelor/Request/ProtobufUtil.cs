/*
 * Gives protobuf enums and messages extension methods that turn them into the app's
 * Communication.Wellelor model types, and gives model types the reverse ToProto methods for
 * building request values. None of the methods holds mapping logic; each forwards its one argument
 * to ProtobufUtilImpl, either to a static member or to an instance member reached through the Impl
 * property. That instance is fetched from ServiceLocator on the first instance-backed call and
 * cached in _impl, so every later such call shares it. Static-backed methods work whether or not
 * the locator is set up, while Impl-backed ones depend on it supplying a ProtobufUtilImpl.
 */
using AudioQuality = Communication.Wellelor.AudioQuality;
using ChannelFilterType = Communication.Wellelor.ChannelFilterType;
using ChannelQualifiers = Communication.Wellelor.ChannelQualifiers;
using ChannelType = Communication.Wellelor.ChannelType;
using CustomDimension = Communication.Wellelor.CustomDimension;
using DataType = Communication.Wellelor.DataType;
using DataOption = Communication.Wellelor.DataOption;
using LikeableType = Communication.Wellelor.LikeableType;
using LikeStatus = Communication.Wellelor.LikeStatus;
using LogOnMode = Communication.Wellelor.LogOnMode;
using LogOnType = Communication.Wellelor.LogOnType;
using LyricsAvailability = Communication.Wellelor.LyricsAvailability;
using MailingListType = Communication.Wellelor.MailingListType;
using NextTrackAction = Communication.Wellelor.NextTrackAction;
using PlatformType = Communication.Wellelor.PlatformType;
using PremiumTrialType = Communication.Wellelor.PremiumTrialType;
using Referrer = Communication.Wellelor.Referrer;
using ResponseError = Communication.Wellelor.ResponseError;
using SearchDataMatcherType = Communication.Wellelor.SearchDataMatcherType;
using SearchItemType = Communication.Wellelor.SearchItemType;
using SessionProperties = Communication.Wellelor.SessionProperties;
using SortCriteria = Communication.Wellelor.SortCriteria;
using SortOrder = Communication.Wellelor.SortOrder;
using SubscriptionPlan = Communication.Wellelor.SubscriptionPlan;
using SubscriptionType = Communication.Wellelor.SubscriptionType;
using TagCode = Communication.Wellelor.TagCode;

using System;
using Communication.Wellelor.Model;
using Cyrodor.UI.Injection;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request
{
	/// <summary>
	/// It has no access modifier, so it is internal and these extensions are visible only inside
	/// the same assembly. Because each method is an extension, callers chain it onto the value, for
	/// example status.ToProtoLikeStatus().
	/// </summary>
	static class ProtobufUtil
	{
		/// <summary>
		/// Holds whatever the Impl getter got from ServiceLocator. It is null until the first
		/// Impl-backed call and is reused from then on, because nothing here resets it.
		/// </summary>
		private static ProtobufUtilImpl _impl;
		/// <summary>
		/// The wire-to-model conversions from here to ToWellelorTrialAccessStatus all call static
		/// members. Values that arrive from the service are never routed through the service
		/// locator.
		/// </summary>
		public static AudioQuality ToWellelorAudioQuality(this GAudioQuality.Enum audioQuality)
		{
			return ProtobufUtilImpl.ToWellelorAudioQuality(audioQuality);
		}

		public static ChannelQualifiers ToWellelorChannelQualifiers(this GChannelQualifier.Enum channelQualifier)
		{
			return ProtobufUtilImpl.ToWellelorChannelQualifiers(channelQualifier);
		}

		public static ChannelType ToWellelorChannelType(this GChannelType.Enum channelType)
		{
			return ProtobufUtilImpl.ToWellelorChannelType(channelType);
		}

		public static CustomDimension ToWellelorCustomDimension(this GLinkItem.GCustomDimension.Enum type)
		{
			return ProtobufUtilImpl.ToWellelorCustomDimension(type);
		}

		public static DataOption ToWellelorDataOption(this GDataOption.Enum criteria)
		{
			return ProtobufUtilImpl.ToWellelorDataOption(criteria);
		}

		/// <summary>
		/// The return type is the EventType nested in HistoryItem rather than a top-level enum, and
		/// ToProtoEventType takes that same nested type the other way.
		/// </summary>
		public static HistoryItem.EventType ToWellelorEventType(this GEventType.Enum eventType)
		{
			return ProtobufUtilImpl.ToWellelorEventType(eventType);
		}

		public static LikeableType ToWellelorLikeableType(this GLikeableType.Enum likeableType)
		{
			return ProtobufUtilImpl.ToWellelorLikeableType(likeableType);
		}

		public static LikeStatus ToWellelorLikeStatus(this GLikeStatus.Enum status)
		{
			return ProtobufUtilImpl.ToWellelorLikeStatus(status);
		}

		public static LogOnMode ToWellelorLogOnMode(this GLoginMode.Enum logonMode)
		{
			return ProtobufUtilImpl.ToWellelorLogOnMode(logonMode);
		}

		public static LogOnType ToWellelorLogOnType(this GLoginType.Enum logOnType)
		{
			return ProtobufUtilImpl.ToWellelorLogOnType(logOnType);
		}

		public static LyricsAvailability ToWellelorLyricsAvailabilityStatus(this GLyricsAvailabilityStatus.Enum status)
		{
			return ProtobufUtilImpl.ToWellelorLyricsAvailabilityStatus(status);
		}

		public static MailingListType ToWellelorMailingListType(this GMarketingMailingListName.Enum type)
		{
			return ProtobufUtilImpl.ToWellelorMailingListType(type);
		}

		public static PlatformType ToWellelorPlatform(this GPlatform.Enum platform)
		{
			return ProtobufUtilImpl.ToWellelorPlatform(platform);
		}

		public static PremiumTrialType ToWellelorPremiumTrialType(this GPremiumTrialType.Enum type)
		{
			return ProtobufUtilImpl.ToWellelorPremiumTrialType(type);
		}

		public static Referrer ToWellelorReferrer(this GReferrer.Enum referrer)
		{
			return ProtobufUtilImpl.ToWellelorReferrer(referrer);
		}

		public static ResponseError ToWellelorResponseFlag(this GResponseFlag.Enum responseFlag)
		{
			return ProtobufUtilImpl.ToWellelorResponseFlag(responseFlag);
		}

		/// <summary>
		/// The name says SessionFlag, but it forwards to ToWellelorSessionProperties and returns
		/// SessionProperties. Callers should search for either name.
		/// </summary>
		public static SessionProperties ToWellelorSessionFlag(this GSessionFlag.Enum sessionFlag)
		{
			return ProtobufUtilImpl.ToWellelorSessionProperties(sessionFlag);
		}
		
		public static SubscriptionPlan ToWellelorSubscriptionPlan(this GSubscriptionPlan.Enum plan)
		{
			return ProtobufUtilImpl.ToWellelorSubscriptionPlan(plan);
		}

		public static SubscriptionType ToWellelorSubscriptionType(this GSubscriptionType.Enum type)
		{
			return ProtobufUtilImpl.ToWellelorSubscriptionType(type);
		}

		public static TagCode ToWellelorTagCode(this GVibeCategoryTagCode.Enum tagCode)
		{
			return ProtobufUtilImpl.ToWellelorTagCode(tagCode);
		}

		public static TrialAccessStatus ToWellelorTrialAccessStatus(this GTrialAccessStatus.Enum status)
		{
			return ProtobufUtilImpl.ToWellelorTrialAccessStatus(status);
		}

		/// <summary>
		/// The ToProto direction mixes both routes. Audio quality, event type, likeable type, like
		/// status, mailing-list info and type, next-track, page and playout actions, and
		/// ToStringFormat call static members. The other ten go through Impl and so touch
		/// ServiceLocator.
		/// </summary>
		public static GAudioQuality.Enum ToProtoAudioQuality(this AudioQuality audioQuality)
		{
			return ProtobufUtilImpl.ToProtoAudioQuality(audioQuality);
		}

		public static GChannelCatalog.Type.Enum ToProtoChannelFilterType(this ChannelFilterType filterType)
		{
			// Any of the ten Impl-backed methods can be the call that triggers the locator lookup,
			// so the locator must be ready before whichever of them runs first.
			return Impl.ToProtoChannelFilterType(filterType);
		}

		public static GDataOption.Enum ToProtoDataOption(this DataOption option)
		{
			// The two directions are routed differently for DataOption: ToWellelorDataOption is
			// static, but this one uses Impl. A round trip therefore touches the locator only on
			// the way out.
			return Impl.ToProtoDataOption(option);
		}

		public static GEventType.Enum ToProtoEventType(this HistoryItem.EventType eventType)
		{
			return ProtobufUtilImpl.ToProtoEventType(eventType);
		}

		public static GLikeableType.Enum ToProtoLikeableType(this LikeableType likeableType)
		{
			return ProtobufUtilImpl.ToProtoLikeableType(likeableType);
		}

		public static GLikeStatus.Enum ToProtoLikeStatus(this LikeStatus status)
		{
			return ProtobufUtilImpl.ToProtoLikeStatus(status);
		}

		/// <summary>
		/// Takes a Parameters.MailingListInfo and returns a GMarketingMailingListSubcriptionInfo,
		/// not an enum value, so it builds a composite request value rather than mapping one
		/// constant.
		/// </summary>
		public static GMarketingMailingListSubcriptionInfo ToProtoMailingListInfo(this Parameters.MailingListInfo info)
		{
			return ProtobufUtilImpl.ToProtoMailingListInfo(info);
		}

		public static GMarketingMailingListName.Enum ToProtoMailingListType(this MailingListType type)
		{
			return ProtobufUtilImpl.ToProtoMailingListType(type);
		}

		public static GMetadataListQuery.Type.Enum ToProtoMetadataType(this DataType type)
		{
			return Impl.ToProtoMetadataType(type);
		}

		public static GNextSongActionType.Enum ToProtoNextTracksAction(this NextTrackAction action)
		{
			return ProtobufUtilImpl.ToProtoNextTracksAction(action);
		}

		/// <summary>
		/// The result is an Action enum nested inside GetPaginatedListPagesRequest, a value scoped
		/// to that one request type; the same holds for the ResultDataMatcher in
		/// ToProtoSearchDataMatcher.
		/// </summary>
		public static GetPaginatedListPagesRequest.Action.Enum ToProtoPaginatedListPagesAction(this ChangePageAction action)
		{
			return ProtobufUtilImpl.ToProtoPaginatedListPagesAction(action);
		}

		/// <summary>
		/// It converts a whole Parameters.PaginatedListOption into a GPaginatedListQueryParam
		/// through the cached instance. ToProtoQuery does the same for Parameters.QueryParam and
		/// GMetadataListQuery.
		/// </summary>
		public static GPaginatedListQueryParam ToProtoParam(this Parameters.PaginatedListOption option)
		{
			return Impl.ToProtoParam(option);
		}

		public static GPlatform.Enum ToProtoPlatform(this PlatformType platformType)
		{
			return Impl.ToProtoPlatform(platformType);
		}

		public static GPlayoutAction.Enum ToProtoPlayoutAction(this PlayoutAction action)
		{
			return ProtobufUtilImpl.ToProtoPlayoutAction(action);
		}

		public static GMetadataListQuery ToProtoQuery(this Parameters.QueryParam query)
		{
			return Impl.ToProtoQuery(query);
		}

		public static GSearchAssetType.Enum ToProtoSearchAssetType(this SearchItemType itemType)
		{
			return Impl.ToProtoSearchAssetType(itemType);
		}

		public static SearchMetadataRequest.ResultDataMatcher.Enum ToProtoSearchDataMatcher(this SearchDataMatcherType type)
		{
			return Impl.ToProtoSearchDataMatcher(type);
		}

		public static GSortCriteria.Enum ToProtoSortCriteria(this SortCriteria criteria)
		{
			return Impl.ToProtoSortCriteria(criteria);
		}

		public static GSortOrder.Enum ToProtoSortOrder(this SortOrder order)
		{
			return Impl.ToProtoSortOrder(order);
		}

		/// <summary>
		/// It accepts any protobuf-net IExtensible, so every generated message type can be passed
		/// in; the text layout itself is produced by ProtobufUtilImpl.
		/// </summary>
		public static String ToStringFormat(this IExtensible protoData)
		{
			return ProtobufUtilImpl.ToStringFormat(protoData);
		}

		/// <summary>
		/// Suppose the first Impl-backed call is ToProtoSortOrder. It finds _impl null, asks
		/// ServiceLocator and stores the result. A later ToProtoPlatform finds the field set and
		/// skips the lookup, so an instance registered in the locator after that first call is not
		/// seen.
		/// </summary>
		private static ProtobufUtilImpl Impl
		{
			get
			{
				// The null check is the only condition. When the locator hands back null, the
				// field stays null and the lookup runs again on the next Impl-backed call.
				if (_impl == null)
				{
					_impl = ServiceLocator.GetService<ProtobufUtilImpl>();
				}
				return _impl;
			}
		}
	}
}
