/*
 * Builds a Model.ChannelFilterCategory from a GVibeCategory proto. It copies the scalar fields and
 * maps the code to a tag code. It parses each icon into an Image keyed by its Id. It then turns
 * each tag, including nested children, into a ChannelFilterTag model.
 */
using System;
using System.Linq;
using com.cyrodor.wellelor.api.proto;
using Request = Communication.Wellelor.Request;
using Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
	/// <summary>
	/// ChannelFilterCategory parser.
	/// </summary>
	class ChannelFilterCategory
	{
		#region Methods

		/// <summary>
		/// Parse the specified proto, into a Model.
		/// </summary>
		/// <param name="proto">ChannelFilterCategory proto.</param>
		public virtual Model.ChannelFilterCategory Parse(GVibeCategory proto)
		{
			Model.ChannelFilterCategory model = null;

			// The model is assigned before the icon query, so the error-message lambda can read
			// its Id and Name.
			model = new Model.ChannelFilterCategory()
			{
				Id = proto.id,
				Name = proto.name,
				Description = proto.description,
				TagCode = Request.ProtobufUtil.ToWellelorTagCode(proto.code),
			};

			// Retrieve SmallUri
			foreach (Model.Image image in from gImage in proto.icon
				select ParserExtension.CatchUriParseException<Model.Image>(gImage.uri,
						(param) => string.Format("\nAdditional Infos : Uri {0} for Channel Filter Category Id {1}, Name = {2} ", param, model.Id, model.Name),
						() => new Image().Parse(gImage)))
			{
				// Images are keyed by Id, so two icons with the same Id compete for one key.
				model.Images.Add(image.Id, image);
			}

			// Retrieve ChannelFilterTag
			var channelFilterTagMapper = new ChannelFilterTag();
			// The query is lazy, so each tag is parsed only when the loop reaches it.
			foreach (Model.ChannelFilterTag item in from tag in proto.tag
				select channelFilterTagMapper.Parse(tag))
			{
				model.ChannelFilterTags.Add(item);
			}

			return model;
		}

		#endregion
	}
}
