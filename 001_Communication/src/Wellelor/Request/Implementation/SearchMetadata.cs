/*
 * Builds a metadata search request from the free text, the paging options and two type filters,
 * converting each model value to its protobuf form through ProtobufUtil. Results are always
 * requested distributed by category.
 */
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;
using Communication.Wellelor.Request.Parameters;

namespace Communication.Wellelor.Request.Implementation
{
	internal class SearchMetadata : BaseRequest
	{
		public virtual PaginatedListOption Option { private get; set; }

		public override Exclusivity Exclusivity
		{
			get
			{
				return Exclusivity.None;
			}
		}

		public override string Path
		{
			get
			{
				return "SearchMetadata";
			}
		}

		public override SequentialType SequentialType
		{
			get
			{
				return SequentialType.NotSequential;
			}
		}

		public IList<SearchDataMatcherType> DataMatcherTypes { get; set; }

		public IList<SearchItemType> SearchItemTypes { get; set; }

		public string SearchText { get; set; }

		public override IExtensible GetData()
		{
			SearchMetadataRequest searchMetadataRequest = new SearchMetadataRequest();
			searchMetadataRequest.session_token = Token;
			searchMetadataRequest.search_text = SearchText;
			searchMetadataRequest.param = ProtobufUtil.ToProtoParam(Option);
			searchMetadataRequest.results_distribution = SearchMetadataRequest.ResultsDistribution.Enum.BY_CATEGORY;
			SearchMetadataRequest searchMetadataRequest2 = searchMetadataRequest;
			// Data matchers are optional: a null list adds none, and the request is still built.
			if (DataMatcherTypes != null)
			{
				foreach (SearchDataMatcherType dataMatcherType in DataMatcherTypes)
				{
					searchMetadataRequest2.included_data_matcher.Add(ProtobufUtil.ToProtoSearchDataMatcher(dataMatcherType));
				}
			}
			// SearchItemTypes has no null check, unlike DataMatcherTypes. It must be assigned
			// before GetData, though an empty list is accepted and adds no asset types. Items are
			// appended in the order they are enumerated.
			foreach (SearchItemType searchItemType in SearchItemTypes)
			{
				searchMetadataRequest2.asset_type.Add(ProtobufUtil.ToProtoSearchAssetType(searchItemType));
			}
			return searchMetadataRequest2;
		}
	}
}
