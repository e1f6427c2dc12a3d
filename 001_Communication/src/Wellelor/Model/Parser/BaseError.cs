using System;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model.Parser
{
    /// <summary>
    /// The server sends the ErrorType name as its error code; an unknown code is UnknownError.
    /// </summary>
    abstract class BaseError
    {
        public abstract Error Parse(GError proto);

        public static void FillModel(GError proto, Error model)
        {
            model.ErrorType = Enum.TryParse(proto.code, true, out ErrorType errorType) ? errorType : ErrorType.UnknownError;
            model.Message = proto.message;
        }
    }
}
