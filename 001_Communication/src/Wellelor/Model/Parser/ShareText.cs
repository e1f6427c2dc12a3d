/*
 * Copies the share text and URL of a GetShareTextResponse proto into a ShareText model.
 */
using Model = Communication.Wellelor.Model;

namespace Communication.Wellelor.Model.Parser
{
	class ShareText
	{
		public virtual Model.ShareText Parse(com.cyrodor.wellelor.api.proto.GetShareTextResponse proto)
		{
			return new Model.ShareText
			{
				Text = proto.share_text,
				Url = proto.url
			};
		}
	}
}
