/*
 * An error carrying its type, a message and a LogErrorInfo from the error logging code.
 */
using Communication.ErrorLogger.ErrorLogs;

namespace Communication.Wellelor.Model
{
    public class Error : DataModel
    {
        #region Properties

        public ErrorType ErrorType { get; set; }

        public LogErrorInfo LogErrorInfo { get; set; }

        public string Message { get; set; }

        #endregion
    }
}
