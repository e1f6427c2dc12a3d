using System.IO;
using com.cyrodor.wellelor.api.proto;
using ProtoBuf;

namespace Communication.Wellelor.Request.Parser
{
	internal class ErrorParser
	{
		/// <summary>
		/// Reads the ErrorResponse body; an invalid channel error keeps the rejected channel ids.
		/// </summary>
		public Model.Error Parse(Stream stream)
		{
			var proto = Serializer.Deserialize<ErrorResponse>(stream).error ?? new GError();
			var model = new Model.Error();
			Model.Parser.BaseError.FillModel(proto, model);
			if (model.ErrorType == ErrorType.InvalidChannelId)
			{
				return new Model.Parser.InvalidChannelError().Parse(proto);
			}

			return model;
		}
	}
}
