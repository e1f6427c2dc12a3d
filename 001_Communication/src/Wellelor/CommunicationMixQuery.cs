/*
 * Wraps the channel-mix operations as requests queued on the injected request manager: create,
 * edit, list all mixes, and list the channels of one mix. Each method fills a new request object
 * from its arguments and queues it. It returns a typed promise that is fulfilled with the result
 * cast to the expected model type, or failed with the manager's error. The class keeps no state
 * beyond the manager, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using Cyrodor.UI.Utils;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request.Implementation;

namespace Communication.Wellelor
{
	internal class CommunicationMixQuery : ICommunicationMixQuery
	{
		private readonly IRequestManager requestManager;

		public CommunicationMixQuery(IRequestManager requestManager)
		{
			// Every operation depends on the manager, so null is rejected at construction.
			if (requestManager == null) throw new ArgumentNullException(nameof(requestManager));
			this.requestManager = requestManager;
		}

		public Promise<ChannelMix, Model.Error> CreateChannelMix(string name, IList<string> channelsInMix, IEnumerable<DataOption> dataOptions)
		{
			var promise = new Promise<ChannelMix, Model.Error>();

			// The arguments go into the request unchecked, so null names, lists or data options
			// reach the request as given.
			var request = new CreateChannelMix
			{
				Name = name,
				ChannelsInMix = channelsInMix,
				DataOptions = dataOptions,
			};

			Promise<DataModel, Model.Error> requestPromise = requestManager.QueueRequest(request);
			requestPromise.OnThen += (DataModel model) =>
			{
				// If the manager delivers a model of another type, this cast throws
				// InvalidCastException inside the success handler.
				promise.Fulfill((ChannelMix)model);
			};
			requestPromise.OnOtherwise += promise.Fail;

			return promise;
		}

		public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

		public Promise<ChannelMix, Model.Error> EditChannelMix(string channelMixId, string name, IList<string> channelsInMix, IEnumerable<DataOption> dataOptions)
		{
			var promise = new Promise<ChannelMix, Model.Error>();

			// Same shape as CreateChannelMix, with the id of the mix being edited added.
			var request = new EditChannelMix
			{
				Name = name,
				ChannelsInMix = channelsInMix,
				ChannelMixId = channelMixId,
				DataOptions = dataOptions,
			};

			Promise<DataModel, Model.Error> requestPromise = requestManager.QueueRequest(request);
			requestPromise.OnThen += (DataModel model) =>
			{
				promise.Fulfill((ChannelMix)model);
			};
			requestPromise.OnOtherwise += promise.Fail;

			return promise;
		}

		public Promise<ChannelMixCollection, Model.Error> GetChannelMixes(IEnumerable<DataOption> dataOptions)
		{
			var promise = new Promise<ChannelMixCollection, Model.Error>();

			var request = new GetChannelMixes
			{
				DataOptions = dataOptions
			};

			Promise<DataModel, Model.Error> requestPromise = requestManager.QueueRequest(request);
			requestPromise.OnThen += (DataModel model) =>
			{
				// Listing mixes returns a ChannelMixCollection, not a single ChannelMix as create
				// and edit do.
				promise.Fulfill((ChannelMixCollection)model);
			};
			requestPromise.OnOtherwise += promise.Fail;

			return promise;
		}

		public Promise<ChannelCollection, Model.Error> GetChannelsByChannelMixId(string channelMixId)
		{
			var promise = new Promise<ChannelCollection, Model.Error>();

			// Only the mix id is sent; unlike the other mix operations, no data options are set.
			var request = new GetChannelsForChannelMixId
			{
				ChannelMixId = channelMixId,
			};

			Promise<DataModel, Model.Error> requestPromise = requestManager.QueueRequest(request);
			requestPromise.OnThen += (DataModel model) =>
			{
				promise.Fulfill((ChannelCollection)model);
			};
			requestPromise.OnOtherwise += promise.Fail;

			return promise;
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
