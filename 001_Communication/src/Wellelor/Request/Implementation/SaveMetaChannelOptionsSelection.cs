/*
 * Builds a request that saves, for one channel, which option is selected in each meta-channel
 * category. The session token is always sent. The category block is attached only when Categories
 * is set, with one entry per category that pairs its id with the id of its selected option.
 */
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Request.Implementation
{
	internal class SaveMetaChannelOptionsSelection : BaseRequest
	{
		public virtual MetaChannelCategory[] Categories { private get; set; }

		public virtual string ChannelId { private get; set; }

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
				return "SaveMetaChannelOptionsSelection";
			}
		}

		public override SequentialType SequentialType
		{
			get
			{
				return SequentialType.NotSequential;
			}
		}

		public override IExtensible GetData()
		{
			SaveMetaChannelOptionsSelectionRequest saveMetaChannelOptionsSelectionRequest = new SaveMetaChannelOptionsSelectionRequest();
			saveMetaChannelOptionsSelectionRequest.session_token = Token;
			SaveMetaChannelOptionsSelectionRequest saveMetaChannelOptionsSelectionRequest2 = saveMetaChannelOptionsSelectionRequest;
			// When Categories is null, no category_options are sent, so ChannelId is dropped too.
			// An empty array still sends the channel id, with no categories.
			if (Categories != null)
			{
				SelectionCategoryOptions selectionCategoryOptions = new SelectionCategoryOptions
				{
					channel_id = ChannelId
				};
				MetaChannelCategory[] categories = Categories;
				foreach (MetaChannelCategory metaChannelCategory in categories)
				{
					// Every category needs a non-null SelectedOption, or reading its Id throws.
					selectionCategoryOptions.categories.Add(new SelectionCategory
					{
						category_id = metaChannelCategory.Id,
						option_id = metaChannelCategory.SelectedOption.Id
					});
				}
				saveMetaChannelOptionsSelectionRequest2.category_options = selectionCategoryOptions;
			}
			return saveMetaChannelOptionsSelectionRequest2;
		}
	}
}
