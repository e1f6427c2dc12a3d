// Stand-in for the Wellelor back end: pages and sections, channel lists, genres, songs, the channel filter,
// channel mixes, search, likes and favorites.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.cyrodor.wellelor.api.proto;

namespace WellelorBackEnd
{
    public partial class WellelorApi
    {
        private void RegisterCatalogPaths()
        {
            On<GetPageStructureRequest>("GetPageStructure", (r, s) =>
            {
                var page = RequirePage(r.page_id);
                var reply = new GetPageStructureResponse { label = page.Label };
                reply.section.AddRange(page.Sections.Select(x => new GSection
                {
                    section_id = x.Id,
                    label = x.Label,
                    item_type = x.ItemType,
                    link_label = "See all",
                    url_link = "wellelor://section/" + x.Id,
                    is_scrollable = true,
                }));
                return reply;
            });
            On<GetItemSectionRequest>("GetItemSection", (r, s) =>
            {
                var section = RequirePage(r.page_id).Sections.FirstOrDefault(x => x.Id == r.section_id) ?? throw new ApiError("BadParameter", "No section " + r.section_id);
                var reply = new GetItemSectionResponse();
                reply.section_item.AddRange(section.Channels.Select(id => new GSectionItem { item_type = section.ItemType, channel_item = ChannelProto(RequireChannel(id), s.Profile) }));
                reply.section_item.AddRange(section.Banners.Select(b => new GSectionItem
                {
                    item_type = section.ItemType,
                    hero_banner_item = new GHeroBannerItem { section_item_id = b.Id, label = b.Label, url_image = MediaBase + b.Image, url_link = b.Link },
                }));
                reply.section_item.AddRange(section.Links.Select(l => new GSectionItem
                {
                    item_type = section.ItemType,
                    link_item = new GLinkItem { section_item_id = l.Id, label = l.Label, sub_label = l.SubLabel, url_image = MediaBase + l.Image, url_link = l.Link, custom_dimension = GLinkItem.GCustomDimension.Enum.standard },
                }));
                return reply;
            });
            On<GetCarouselItemsRequest>("GetCarouselItems", (r, _) =>
            {
                var reply = new GetCarouselItemsResponse();
                reply.carousel_items.AddRange(Catalog.Carousel.Select(c => new GCarouselItem { carousel_image = new GCarouselImage { id = c.Id, image_url = MediaBase + c.Image, link_url = c.Link } }));
                return reply;
            }, false);
            On<GetAllStandardChannelsRequest>("GetAllStandardChannels", (r, s) => new GetAllStandardChannelsResponse { list = ChannelList(c => c.Type == "standard", s, r.param) });
            On<GetTopChannelsRequest>("GetTopChannels", (r, s) => new GetTopChannelsResponse { list = ChannelList(c => c.Top, s, r.param) });
            On<GetNewChannelsRequest>("GetNewChannels", (r, s) => new GetNewChannelsResponse { list = ChannelList(c => c.New, s, r.param) });
            On<GetRecommendationsRequest>("GetRecommendations", (r, s) =>
            {
                // Channels of the genres the profile liked that it has not rated yet; all unrated ones without likes.
                var likedGenres = s.Profile.Likes.Where(l => l.Key.Item1 == GLikeableType.Enum.channel && l.Value == GLikeStatus.Enum.liked)
                    .Select(l => Catalog.FindChannel(l.Key.Item2)?.Genre).ToHashSet();
                var unrated = Catalog.Channels.Where(c => !s.Profile.Likes.ContainsKey((GLikeableType.Enum.channel, c.Id)) && (likedGenres.Count == 0 || likedGenres.Contains(c.Genre)));
                var list = new GRecommendationList { displayed_criteria = new GRecommendationCriteria { display_string = likedGenres.Count == 0 ? "Popular" : "Because you liked similar channels" } };
                list.recommendations.AddRange(unrated.Select(c => new GRecommendation { channel = ChannelProto(c, s.Profile) }));
                return new GetRecommendationsResponse { list = Paged(new[] { new GPaginatedListItem { type = GPaginatedListItem.Type.Enum.RECOMMENDATION_LIST, recommendation_list = list } }, r.param) };
            });
            On<GetChannelsByChannelListIdRequest>("GetChannelsByChannelListId", (r, s) =>
            {
                var section = Catalog.Pages.SelectMany(p => p.Sections).FirstOrDefault(x => x.Id == r.unique_channel_list_id) ?? throw new ApiError("BadParameter", "No channel list " + r.unique_channel_list_id);
                return new GetChannelsByChannelListIdResponse { item = Paged(section.Channels.Select(id => ChannelItem(RequireChannel(id), s.Profile)), r.pagination_params?.page_size ?? 0) };
            });
            On<GetPaginatedListPagesRequest>("GetPaginatedListPages", (r, s) =>
            {
                var reply = new GetPaginatedListPagesResponse();
                foreach (var token in r.pagination_token)
                {
                    var paged = state.Pages.TryGetValue(token, out var found) ? found : throw new ApiError("BadParameter", "Unknown list " + token);
                    var last = Math.Max(0, (paged.Items.Count - 1) / paged.PageSize);
                    paged.Page = r.action switch
                    {
                        GetPaginatedListPagesRequest.Action.Enum.action_get_next => Math.Min(paged.Page + 1, last),
                        GetPaginatedListPagesRequest.Action.Enum.action_get_previous => Math.Max(paged.Page - 1, 0),
                        _ => paged.Page,
                    };
                    reply.list.Add(PageOf(token, paged));
                }
                return reply;
            });
            On<GetMetadataListsRequest>("GetMetadataLists", (r, s) =>
            {
                var reply = new GetMetadataListsResponse();
                reply.list.AddRange(r.query.Select(q => Paged(MetadataItems(q, s.Profile), q.param)));
                return reply;
            });
            On<GetChannelByIdRequest>("GetChannelById", (r, s) =>
            {
                var unknown = r.channel_id.Where(id => Catalog.FindChannel(id) == null).ToList();
                if (unknown.Count > 0)
                {
                    throw new ApiError("InvalidChannelId", "Unknown channels", unknown);
                }
                var reply = new GetChannelByIdResponse();
                reply.channel.AddRange(r.channel_id.Select(id => ChannelProto(Catalog.FindChannel(id), s.Profile)));
                return reply;
            });
            On<GetChannelsByGenreRequest>("GetChannelsByGenre", (r, s) =>
            {
                var reply = new GetChannelsByGenreResponse();
                reply.channel.AddRange(Catalog.Channels.Where(c => c.Genre == r.genre_id).Select(c => ChannelProto(c, s.Profile)));
                return reply;
            });
            On<GetGenresRequest>("GetGenres", (r, s) =>
            {
                var reply = new GetGenresResponse();
                foreach (var genre in Catalog.Genres)
                {
                    var proto = new GGenre { id = genre.Id, name = genre.Name, vibe_code = genre.VibeCode, resource = new GResource { name = genre.Id, version = 1 } };
                    proto.channel.AddRange(Catalog.Channels.Where(c => c.Genre == genre.Id).Select(c => ChannelProto(c, s.Profile)));
                    reply.genre.Add(proto);
                }
                return reply;
            });
            On<GetExclusivitiesRequest>("GetExclusivities", (r, s) =>
            {
                var reply = new GetExclusivitiesResponse();
                foreach (var exclusivity in Catalog.Exclusivities)
                {
                    var proto = new GExclusivity { id = exclusivity.Id, name = exclusivity.Name };
                    proto.channels.AddRange(exclusivity.Channels.Select(id => ChannelProto(RequireChannel(id), s.Profile)));
                    reply.exclusivities.Add(proto);
                }
                return reply;
            });
            On<SmartTunerChannelsRequest>("SmartTunerChannels", (r, s) =>
            {
                // Channels of the seed's genre first, then the others; never the channel playing now.
                var seed = RequireChannel(r.seed_channel_id);
                var reply = new SmartTunerChannelsResponse();
                reply.smart_tuner_channels.AddRange(Catalog.Channels.Where(c => c.Id != r.current_channel_id && c.Type == "standard")
                    .OrderBy(c => c.Genre == seed.Genre ? 0 : 1).Select(c => ChannelProto(c, s.Profile)));
                return reply;
            });
            On<GetSongsRequest>("GetSongs", (r, s) =>
            {
                var reply = new GetSongsResponse();
                reply.song.AddRange(r.song_id.Select(Catalog.FindTrack).Where(t => t != null).Select(t => SongProto(t, s.Profile)));
                return reply;
            });
            On<GetShareTextRequest>("GetShareText", (r, s) =>
            {
                var channel = RequireChannel(r.channel_id);
                return new GetShareTextResponse { share_text = "Listen to " + channel.Name + " on Wellelor", url = "https://share.example/channel/" + channel.Id };
            });
            On<SaveMetaChannelOptionsSelectionRequest>("SaveMetaChannelOptionsSelection", (r, s) =>
            {
                var channel = RequireChannel(r.category_options?.channel_id);
                foreach (var choice in r.category_options.categories)
                {
                    var category = channel.MetaCategories.FirstOrDefault(c => c.Id == choice.category_id);
                    if (category == null || category.Options.All(o => o.Id != choice.option_id))
                    {
                        throw new ApiError("InvalidCategoryOption", "No option " + choice.option_id + " in " + choice.category_id);
                    }
                    s.Profile.MetaSelections[channel.Id + "/" + category.Id] = choice.option_id;
                }
                return new SaveMetaChannelOptionsSelectionResponse { meta_channel_info = ChannelProto(channel, s.Profile) };
            });
            On<GetSkipLimitConfigurationRequest>("GetSkipLimitConfiguration", (r, s) => new GetSkipLimitConfigurationResponse
            {
                is_limited_per_channel = Catalog.SkipLimit.PerChannel,
                limit = Catalog.SkipLimit.Limit,
                duration_min = Catalog.SkipLimit.DurationMin,
            });
            On<GetServerInfoRequest>("GetServerInfo", (r, _) => new GetServerInfoResponse
            {
                version = Catalog.Server.Version,
                environment_name = Catalog.Server.Environment,
                date_time = DateTimeOffset.Now.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture),
            }, false);
            On<GetFeaturesRequest>("GetFeatures", (r, s) =>
            {
                var reply = new GetFeaturesResponse();
                return Features(reply.valid_features, reply);
            });
            On<GetFeaturesWithoutSessionRequest>("GetFeaturesWithoutSession", (r, _) =>
            {
                var reply = new GetFeaturesWithoutSessionResponse();
                return Features(reply.valid_features, reply);
            }, false);

            On<GetCategoryTagsRequest>("GetCategoryTags", (r, s) =>
            {
                var reply = new GetCategoryTagsResponse { can_select_more_tag = r.current_selected_tag_id.Count < Catalog.MaxSelectedTags };
                foreach (var category in Catalog.TagCategories)
                {
                    var proto = new GVibeCategory { id = category.Id, name = category.Name, description = category.Description };
                    // Only tags that still leave channels to choose from, with the tags already selected.
                    proto.tag.AddRange(category.Tags.Where(t => !r.prune_empty_categories || FilteredChannels(r.current_selected_tag_id.Append(t.Id), r.type).Any()).Select(t => TagProto(t.Id)));
                    if (proto.tag.Count > 0 || !r.prune_empty_categories)
                    {
                        reply.category.Add(proto);
                    }
                }
                return reply;
            });
            On<GetChannelsByTagsRequest>("GetChannelsByTags", (r, s) =>
            {
                var perfect = FilteredChannels(r.current_selected_tag_id, r.type).ToList();
                var items = perfect.Concat(r.add_suggestions_channels
                    ? Catalog.Channels.Except(perfect).Where(c => c.Tags.Intersect(r.current_selected_tag_id).Any())
                    : Enumerable.Empty<Channel>());
                return new GetChannelsByTagsResponse
                {
                    can_select_more_tag = r.current_selected_tag_id.Count < Catalog.MaxSelectedTags,
                    perfect_match_count = perfect.Count,
                    list = Paged(items.Select(c => ChannelItem(c, s.Profile)), r.param),
                };
            });

            On<GetMixChannelsRequest>("GetMixChannels", (r, s) =>
            {
                var reply = new GetMixChannelsResponse();
                reply.mix_channels.AddRange(s.Profile.Mixes.Select(m => MixProto(m, s.Profile)));
                return reply;
            });
            On<CreateMixChannelRequest>("CreateMixChannel", (r, s) =>
            {
                var mix = new Mix { Id = NextId("mix") };
                FillMix(mix, r.name, r.mixed_channel_ids);
                s.Profile.Mixes.Add(mix);
                return new CreateMixChannelResponse { mix_channel_info = MixProto(mix, s.Profile) };
            });
            On<EditMixChannelRequest>("EditMixChannel", (r, s) =>
            {
                var mix = s.Profile.Mixes.FirstOrDefault(m => m.Id == r.mix_channel_id) ?? throw new ApiError("InvalidChannelId", "No mix " + r.mix_channel_id, new[] { r.mix_channel_id });
                FillMix(mix, r.ShouldSerializename() ? r.name : mix.Name, r.mixed_channel_ids);
                return new EditMixChannelResponse { mix_channel_info = MixProto(mix, s.Profile) };
            });
            On<GetChannelsForMixChannelIdRequest>("GetChannelsForMixChannelId", (r, s) =>
            {
                var mix = s.Profile.Mixes.FirstOrDefault(m => m.Id == r.mix_channel_id) ?? throw new ApiError("InvalidChannelId", "No mix " + r.mix_channel_id, new[] { r.mix_channel_id });
                var reply = new GetChannelsForMixChannelIdResponse();
                reply.channels.AddRange(mix.ChannelIds.Select(id => ChannelProto(RequireChannel(id), s.Profile)));
                return reply;
            });

            On<SearchMetadataRequest>("SearchMetadata", (r, s) =>
            {
                var text = r.search_text.ToLowerInvariant();
                var types = r.asset_type.Count > 0 ? r.asset_type.ToList() : new List<GSearchAssetType.Enum> { GSearchAssetType.Enum.channel, GSearchAssetType.Enum.track };
                var reply = new SearchMetadataResponse();
                foreach (var type in types)
                {
                    var items = type switch
                    {
                        GSearchAssetType.Enum.channel => Catalog.Channels.Where(c => (c.Name + " " + c.Description).ToLowerInvariant().Contains(text)).Select(c => ChannelItem(c, s.Profile)),
                        GSearchAssetType.Enum.track => Catalog.Tracks.Where(t => (t.Title + " " + t.Artist).ToLowerInvariant().Contains(text)).Select(t => SongItem(t, s.Profile)),
                        GSearchAssetType.Enum.artist => Catalog.Tracks.Select(t => t.Artist).Distinct().Where(a => a.ToLowerInvariant().Contains(text))
                            .Select(a => new GPaginatedListItem { type = GPaginatedListItem.Type.Enum.ARTIST, artist = new GArtist { id = Slug("artist", a), name = a } }),
                        _ => Enumerable.Empty<GPaginatedListItem>(),
                    };
                    reply.list.Add(Paged(items, r.param));
                }
                return reply;
            });
            On<SetLikeStatusRequest>("SetLikeStatus", (r, s) =>
            {
                var channel = r.likeable_type == GLikeableType.Enum.channel ? RequireChannel(r.id) : r.ShouldSerializechannel_id() ? RequireChannel(r.channel_id) : null;
                if (r.likeable_type == GLikeableType.Enum.track && Catalog.FindTrack(r.id) == null)
                {
                    throw new ApiError("BadParameter", "No track " + r.id);
                }
                if (r.like_status == GLikeStatus.Enum.unspecified)
                {
                    s.Profile.Likes.Remove((r.likeable_type, r.id));
                }
                else
                {
                    s.Profile.Likes[(r.likeable_type, r.id)] = r.like_status;
                }
                var reply = new SetLikeStatusResponse();
                if (r.return_affected_channels && channel != null)
                {
                    reply.affected_channel.Add(ChannelProto(channel, s.Profile));
                }
                return reply;
            });
            On<GetFavoritesRequest>("GetFavorites", (r, s) =>
            {
                var status = r.ShouldSerializelike_status() ? r.like_status : GLikeStatus.Enum.liked;
                var channel = !string.IsNullOrEmpty(r.channel_id) ? RequireChannel(r.channel_id) : null;
                var items = s.Profile.Likes
                    .Where(l => l.Value == status && (r.likeable_type.Count == 0 || r.likeable_type.Contains(l.Key.Item1)))
                    .Select(l => l.Key.Item1 == GLikeableType.Enum.channel && channel == null ? ChannelItem(Catalog.FindChannel(l.Key.Item2), s.Profile)
                        : l.Key.Item1 == GLikeableType.Enum.track && (channel == null || channel.Tracks.Any(t => t.Id == l.Key.Item2)) ? SongItem(Catalog.FindTrack(l.Key.Item2), s.Profile)
                        : null)
                    .Where(item => item != null);
                return new GetFavoritesResponse { list = Paged(items, r.param) };
            });
        }

        private ProtoBuf.IExtensible Features(List<GFeature> features, ProtoBuf.IExtensible reply)
        {
            features.AddRange(Catalog.Features.Select(name => new GFeature { name = name }));
            return reply;
        }

        private Page RequirePage(string id) => Catalog.Pages.FirstOrDefault(p => p.Id == id) ?? throw new ApiError("BadParameter", "No page " + id);

        private GPaginatedList ChannelList(Func<Channel, bool> filter, Session session, GPaginatedListQueryParam param)
        {
            return Paged(Catalog.Channels.Where(filter).Select(c => ChannelItem(c, session.Profile)), param);
        }

        private IEnumerable<Channel> FilteredChannels(IEnumerable<string> tagIds, GChannelCatalog.Type.Enum type)
        {
            var tags = tagIds.ToList();
            var wanted = type == GChannelCatalog.Type.Enum.all_channels ? null : type.ToString();
            return Catalog.Channels.Where(c => (wanted == null || c.Type == wanted) && tags.All(c.Tags.Contains));
        }

        private IEnumerable<GPaginatedListItem> MetadataItems(GMetadataListQuery query, Profile profile)
        {
            var parent = query.parent_id;
            return (query.parent_type, query.child_type) switch
            {
                (GMetadataListQuery.Type.Enum.channel, GMetadataListQuery.Type.Enum.track) => RequireChannel(parent).Tracks.Select(t => SongItem(t, profile)),
                (GMetadataListQuery.Type.Enum.channel, GMetadataListQuery.Type.Enum.related) => Catalog.Channels
                    .Where(c => c.Id != parent && c.Genre == RequireChannel(parent).Genre).Select(c => ChannelItem(c, profile)),
                (GMetadataListQuery.Type.Enum.artist, GMetadataListQuery.Type.Enum.track) => Catalog.Tracks.Where(t => Slug("artist", t.Artist) == parent).Select(t => SongItem(t, profile)),
                (GMetadataListQuery.Type.Enum.album, GMetadataListQuery.Type.Enum.track) => Catalog.Tracks.Where(t => Slug("album", t.Album) == parent).Select(t => SongItem(t, profile)),
                _ => Enumerable.Empty<GPaginatedListItem>(),
            };
        }

        private void FillMix(Mix mix, string name, List<string> channelIds)
        {
            var unknown = channelIds.Where(id => Catalog.FindChannel(id) == null).ToList();
            if (unknown.Count > 0)
            {
                throw new ApiError("InvalidChannelId", "Unknown channels", unknown);
            }
            if (channelIds.Count < 2)
            {
                throw new ApiError("NotEnoughChannels", "A mix needs two channels or more");
            }
            if (channelIds.Count > 10)
            {
                throw new ApiError("TooManyChannels", "A mix takes ten channels at most");
            }
            mix.Name = string.IsNullOrEmpty(name) ? string.Join(" + ", channelIds.Select(id => Catalog.FindChannel(id).Name)) : name;
            mix.ChannelIds.Clear();
            mix.ChannelIds.AddRange(channelIds.Distinct());
        }

        private GMixChannelInfo MixProto(Mix mix, Profile profile)
        {
            var proto = new GMixChannelInfo { mix_channel = new GChannel { id = mix.Id, name = mix.Name, channel_type = GChannelType.Enum.mix } };
            proto.mixed_channels.AddRange(mix.ChannelIds.Select(id => ChannelProto(Catalog.FindChannel(id), profile)));
            return proto;
        }
    }
}
