// Stand-in for the Wellelor back end: the protobuf API. Each path deserializes its request message, checks
// the session token where the request carries one, and computes its reply from the request, the state and
// the catalog. Failures are answered as an ErrorResponse whose GError.code is the ErrorType name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace WellelorBackEnd
{
    public class ApiError : Exception
    {
        public ApiError(string code, string message, IEnumerable<string> invalidChannelIds = null) : base(message)
        {
            Error = new GError { code = code, message = message };
            if (invalidChannelIds != null)
            {
                Error.invalid_channel_id_detail = new GInvalidChannelIdDetail();
                Error.invalid_channel_id_detail.channel_id.AddRange(invalidChannelIds);
            }
        }

        public GError Error { get; }
    }

    public partial class WellelorApi
    {
        private const string TimeFormat = "yyyy-MM-ddTHH:mm:ss";
        private readonly ServerState state;
        private readonly Dictionary<string, Func<Stream, IExtensible>> routes = new();
        private int counter;

        public WellelorApi(ServerState state)
        {
            this.state = state;
            RegisterSessionPaths();
            RegisterCatalogPaths();
            RegisterPlayPaths();
        }

        private Catalog Catalog => state.Catalog;

        /// <summary>Where this server serves songs and images (GET /media/...), set from each request's host.</summary>
        public string MediaBase { get; set; } = "http://127.0.0.1/media/";

        /// <summary>The reply to a POST of path, and whether it is an error; null when the path is unknown.</summary>
        public (IExtensible Reply, bool IsError) Handle(string path, Stream body)
        {
            if (!routes.TryGetValue(path, out var route))
            {
                return (null, false);
            }
            lock (state)
            {
                try
                {
                    return (route(body), false);
                }
                catch (ApiError e)
                {
                    return (new ErrorResponse { error = e.Error }, true);
                }
            }
        }

        private void On<TRequest>(string path, Func<TRequest, Session, IExtensible> handle, bool needsSession = true)
        {
            var tokenProperty = typeof(TRequest).GetProperty("session_token");
            routes[path] = body =>
            {
                TRequest request;
                try
                {
                    request = Serializer.Deserialize<TRequest>(body);
                }
                catch (Exception e) when (e is ProtoException || e is EndOfStreamException || e is InvalidOperationException)
                {
                    throw new ApiError("BadParameter", "The body is no " + typeof(TRequest).Name + ": " + e.Message);
                }
                Session session = null;
                if (needsSession)
                {
                    session = state.FindLiveSession((string)tokenProperty.GetValue(request))
                        ?? throw new ApiError("InvalidSessionToken", "The session token is unknown or has expired");
                }
                return handle(request, session);
            };
        }

        private string NextId(string prefix) => prefix + "-" + ++counter;

        private static string Now() => DateTime.UtcNow.ToString(TimeFormat, CultureInfo.InvariantCulture);

        private static string Slug(string prefix, string name) => prefix + "-" + name.ToLowerInvariant().Replace(' ', '-');

        private Channel RequireChannel(string id) => Catalog.FindChannel(id) ?? throw new ApiError("InvalidChannelId", "No channel " + id, new[] { id });

        private Profile RequireProfile(Session session, GProfileVersionId versionId)
        {
            return session.Account.FindProfile(versionId?.profile_id?.id) ?? throw new ApiError("ProfileIdNotFound", "No such profile");
        }

        private static GProfileVersionId VersionId(Profile profile)
        {
            return new GProfileVersionId { profile_id = new GProfileId { id = profile.Id }, id = profile.Version.ToString(CultureInfo.InvariantCulture) };
        }

        private GProfile ProfileProto(Account account, Profile profile)
        {
            var proto = new GProfile { profile_version_id = VersionId(profile), profile_name = profile.Name };
            proto.login_source.Add(account.LoginType);
            proto.user_setting.AddRange(profile.Settings.Select(pair => new GKeyValue { key = pair.Key, key_value = pair.Value }));
            return proto;
        }

        private GProfileList ProfileList(Session session)
        {
            var list = new GProfileList { current_user_profile_version_id = VersionId(session.Profile), num_max_profile_allowed = Catalog.MaxProfiles };
            list.profile.AddRange(session.Account.Profiles.Select(p => ProfileProto(session.Account, p)));
            return list;
        }

        private GSession SessionProto(Session session, bool withProfiles = true)
        {
            var account = session.Account;
            var proto = new GSession
            {
                token = session.Token,
                duration_ms = Math.Max(1L, (long)(session.Expiry - DateTime.UtcNow).TotalMilliseconds),
                suid = account.Id,
                login_identity_id = account.LoginKey,
                login_identity_type = account.LoginType.ToString(),
                country_code = "US",
                is_cyrodor_account = account.OperatorId == "op-cyrodor",
                num_of_next_song_allowed = Catalog.SkipLimit.Limit,
                can_start_grace_period = !account.GracePeriodUsed,
                account = new GAccount
                {
                    operator_id = account.OperatorId,
                    email = account.Email,
                    subscription = new GSubscription { plan = account.Plan, type = account.SubscriptionType },
                },
                permanent_user_profile_version_id = VersionId(account.FindProfile(account.PermanentProfileId)),
                current_login_source = account.LoginType,
                // Sent by the app's analytics with every event of the session.
                session_analytics_data =
                {
                    new GAnalyticsData { property_name = "subscriptionPlan", property_type = GAnalyticsPropertyType.Enum.text, string_value = account.Plan.ToString() },
                    new GAnalyticsData { property_name = "countryCode", property_type = GAnalyticsPropertyType.Enum.text, string_value = "US" },
                },
            };
            if (account.TrialEnd != null)
            {
                proto.cyrodor_trial_info = new GTrialInfo
                {
                    trial_access_status = account.TrialEnd > DateTime.UtcNow ? GTrialAccessStatus.Enum.has_started : GTrialAccessStatus.Enum.has_ended,
                    end_date = account.TrialEnd.Value.ToString(TimeFormat, CultureInfo.InvariantCulture),
                };
            }
            if (!account.AgreementsApproved)
            {
                proto.flag.Add(GSessionFlag.Enum.agreements_approval_required);
            }
            if (account.PreviousPlan != null)
            {
                proto.previous_subscription_plan = account.PreviousPlan.Value;
            }
            if (session.ResponseFlag != null)
            {
                proto.response_flag = session.ResponseFlag.Value;
                session.ResponseFlag = null;
            }
            proto.features.AddRange(Catalog.Features.Select(name => new GFeature { name = name }));
            if (withProfiles)
            {
                proto.profile_list = ProfileList(session);
            }
            return proto;
        }

        private GImage Image(GDataOption.Enum option, string uri) => new GImage { data_option = option, uri = uri };

        private GVibeTag TagProto(string tagId)
        {
            var category = Catalog.TagCategories.First(c => c.Tags.Any(t => t.Id == tagId));
            return new GVibeTag { id = tagId, name = category.Tags.First(t => t.Id == tagId).Name, parent_tag_id = category.Id };
        }

        private GChannel ChannelProto(Channel channel, Profile profile)
        {
            var genre = Catalog.Genres.First(g => g.Id == channel.Genre);
            var proto = new GChannel
            {
                id = channel.Id,
                name = channel.Name,
                number = channel.Number,
                description = channel.Description,
                channel_type = Enum.Parse<GChannelType.Enum>(channel.Type),
                has_related_channels = Catalog.Channels.Count(c => c.Genre == channel.Genre) > 1,
                genre = new GGenre { id = genre.Id, name = genre.Name, vibe_code = genre.VibeCode },
                resource = new GResource { name = channel.Id, version = 1 },
            };
            proto.resource.resource_images.Add(Image(GDataOption.Enum.channel_icon_medium, MediaBase + "img/channels/" + channel.Id + ".png"));
            proto.resource.resource_images.Add(Image(GDataOption.Enum.medium, MediaBase + "img/channels/" + channel.Id + "-cover.png"));
            proto.vibeTag.AddRange(channel.Tags.Select(TagProto));
            if (channel.Exclusive)
            {
                proto.channel_qualifiers.Add(nameof(GChannelQualifier.Enum.exclusive));
            }
            if (profile != null && profile.Likes.TryGetValue((GLikeableType.Enum.channel, channel.Id), out var like))
            {
                proto.like_status = like;
            }
            if (channel.MetaCategories.Count > 0)
            {
                proto.meta_channel_info = new GMetaChannelInfo();
                foreach (var category in channel.MetaCategories)
                {
                    var categoryProto = new GMetaChannelCategory { id = category.Id, localized_label = category.Label };
                    categoryProto.category_options.AddRange(category.Options.Select(OptionProto));
                    var selected = profile != null && profile.MetaSelections.TryGetValue(channel.Id + "/" + category.Id, out var optionId) ? optionId : category.Options[0].Id;
                    categoryProto.selected_category_options = OptionProto(category.Options.First(o => o.Id == selected));
                    proto.meta_channel_info.meta_channel_categories.Add(categoryProto);
                }
            }
            return proto;
        }

        private static GMetaChannelCategoryOption OptionProto(MetaOption option)
        {
            return new GMetaChannelCategoryOption { id = option.Id, localized_label = option.Label, localized_description = option.Description };
        }

        private GSong SongProto(Track track, Profile profile)
        {
            var proto = new GSong
            {
                id = track.Id,
                title = track.Title,
                label = track.Album,
                duration_sec = track.DurationSec,
                artist_display_with_names = track.Artist,
                artist_display_with_ids = Slug("artist", track.Artist),
                album = new GAlbum { id = Slug("album", track.Album), title = track.Album, cover = { Image(GDataOption.Enum.low, MediaBase + "img/albums/" + Slug("album", track.Album) + ".png") } },
            };
            proto.artist.Add(new GArtist { id = Slug("artist", track.Artist), name = track.Artist });
            if (profile != null && profile.Likes.TryGetValue((GLikeableType.Enum.track, track.Id), out var like))
            {
                proto.like_status = like;
            }
            return proto;
        }

        private GPaginatedListItem ChannelItem(Channel channel, Profile profile)
        {
            return new GPaginatedListItem { type = GPaginatedListItem.Type.Enum.CHANNEL, channel = ChannelProto(channel, profile) };
        }

        private GPaginatedListItem SongItem(Track track, Profile profile)
        {
            return new GPaginatedListItem { type = GPaginatedListItem.Type.Enum.SONG, song = SongProto(track, profile) };
        }

        /// <summary>The first page of items; its token pages on through GetPaginatedListPages.</summary>
        private GPaginatedList Paged(IEnumerable<GPaginatedListItem> items, int pageSize, int maxItems = 0)
        {
            var list = items.ToList();
            var paged = new PagedList { Items = maxItems > 0 ? list.Take(maxItems).ToList() : list, PageSize = pageSize > 0 ? pageSize : 20 };
            var token = NextId("page");
            state.Pages[token] = paged;
            return PageOf(token, paged);
        }

        private GPaginatedList Paged(IEnumerable<GPaginatedListItem> items, GPaginatedListQueryParam param)
        {
            return Paged(items, param?.page_size ?? 0, param?.max_items_to_get ?? 0);
        }

        private static GPaginatedList PageOf(string token, PagedList paged)
        {
            var proto = new GPaginatedList
            {
                token = token,
                current_page = paged.Page,
                hasPreviousPage = paged.Page > 0,
                hasNextPage = (paged.Page + 1) * paged.PageSize < paged.Items.Count,
                number_of_results = paged.Items.Count,
            };
            proto.item.AddRange(paged.Items.Skip(paged.Page * paged.PageSize).Take(paged.PageSize));
            return proto;
        }
    }
}
