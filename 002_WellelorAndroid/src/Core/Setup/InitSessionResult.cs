using Communication.Wellelor.Model;

namespace Wellelor.Core.Setup
{
    public class InitSessionResult
    {
        public enum ResultType
        {
            OK,
            InvalidDevice,
            InvalidSubscriber,
            UnexpectedError,
            Retry
        }

        public ResultType Result { get; set; }

        /// <summary>
        /// The server's error when the result is not OK.
        /// </summary>
        public Error Error { get; set; }
    }
}
