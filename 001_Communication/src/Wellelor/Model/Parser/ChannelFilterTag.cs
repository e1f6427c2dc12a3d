using com.cyrodor.wellelor.api.proto;
using Request = Communication.Wellelor.Request;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
	/// <summary>
	/// ChannelFilterTag parser.
	/// </summary>
	class ChannelFilterTag
	{
		#region Methods 

		/// <summary>
		/// Parse the specified proto, into a Model.
		/// </summary>
		/// <param name="proto">ChannelFilterTag proto.</param>
		public virtual Model.ChannelFilterTag Parse(GVibeTag proto)
		{
			Model.ChannelFilterTag model = null;

			model = new Model.ChannelFilterTag()
			{
				Id = proto.id,
				Name = proto.name,
				NameHighlightCoordinates = ParserHelper.RetrieveHighlightCoordinates(proto.name_highlight_coordinates),
				ParentId = proto.parent_tag_id,
			};

			// Retrieve all children
			foreach (var item in proto.children_tag)
			{
				// Recursion follows children_tag to any depth; a tag with no children yields an
				// empty Children list. ParentId is copied as sent and never checked against the
				// enclosing tag.
				model.Children.Add(Parse(item));
			}

			return model;
		}

		#endregion
	}
}
