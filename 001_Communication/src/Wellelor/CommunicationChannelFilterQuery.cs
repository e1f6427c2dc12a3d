/*
 * Builds channel-filter requests, queues them on the injected request manager, and turns each
 * untyped DataModel result into a typed promise. Both query methods work the same way. Each
 * creates a fresh request, copies the tag ids and filter type into it, and queues it. Success is
 * passed on by casting the model to the expected collection type, and failure is passed on to the
 * returned promise unchanged.
 */
using System;
using System.Collections.Generic;
using Cyrodor.UI.Utils;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request.Implementation;
using Communication.Wellelor.Request.Parameters;

namespace Communication.Wellelor
{
	internal class CommunicationChannelFilterQuery : ICommunicationChannelFilterQuery
	{
		private readonly IRequestManager requestManager;

		public CommunicationChannelFilterQuery(IRequestManager requestManager)
		{
			// The manager is the only dependency and every query uses it, so a missing one is
			// rejected here rather than on the first call.
			if (requestManager == null) throw new ArgumentNullException(nameof(requestManager));
			this.requestManager = requestManager;
		}

		public Promise<ChannelFilterCategoryCollection, Model.Error> GetChannelFilterCategoryTags(IList<string> tagIds, ChannelFilterType filterType)
		{
			var promise = new Promise<ChannelFilterCategoryCollection, Model.Error>();

			var request = new GetChannelFilterCategoryTags();
			// Category tag requests always ask for both the large and the small category icon, and
			// callers cannot change this set.
			request.DataOptions = new List<DataOption>()
                            {
                                DataOption.VibeCategoryIconLarge,
                                DataOption.VibeCategoryIconSmall,
                            };
			// A null tag list sends the request with no tag ids instead of failing.
			if (tagIds != null)
			{
				foreach (var tagId in tagIds)
				{
					request.TagIds.Add(tagId);
				}
			}
			request.FilterType = filterType;
			Promise<DataModel, Model.Error> requestPromise = requestManager.QueueRequest(request);
			requestPromise.OnThen += (DataModel model) =>
                            {
                                // If the manager delivers a model of another type, this cast
                                // throws InvalidCastException inside the success handler.
                                promise.Fulfill((ChannelFilterCategoryCollection)model);
                            };
			requestPromise.OnOtherwise += promise.Fail;

			return promise;
		}

		public Promise<FilteredChannelCollection, Model.Error> GetFilteredChannels(IList<string> tagIds, PaginatedListOption option, ChannelFilterType filterType)
		{
			var promise = new Promise<FilteredChannelCollection, Model.Error>();

            var request = new GetFilteredChannels();

			if (tagIds != null)
            {
				foreach (var tagId in tagIds)
				{
					request.TagIds.Add(tagId);
				}
			}
			request.FilterType = filterType;
			// Only the Category filter type asks for suggestion channels; any other type leaves
			// the flag at the request's default.
			if (filterType == ChannelFilterType.Category)
			{
				request.AddSuggestionChannels = true;
			}
			// Unlike the category-tag query, no data options are set here, only the pagination
			// option passed in.
			request.Option = option;

			Promise<DataModel, Model.Error> requestPromise = requestManager.QueueRequest(request);
			requestPromise.OnThen += (DataModel model) =>
			{
				promise.Fulfill((FilteredChannelCollection)model);
			};
			requestPromise.OnOtherwise += promise.Fail;

			return promise;
		}

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Holds no resources, so disposal does nothing beyond keeping the standard pattern open
        /// for subclasses.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
	}
}
