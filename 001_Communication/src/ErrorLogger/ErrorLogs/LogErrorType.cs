/*
 * Enumerates error categories for logging, covering request creation, HTTP, mobile API, proto,
 * server response, media browser and SSL failures.
 */
namespace Communication.ErrorLogger.ErrorLogs
{
    public enum LogErrorType
    {
        CreateRequestFailed,

        HttpRequestCantConnect,

        HttpRequestFailed,

        HttpRequestTimeout,

        MobileApiError,

        ProtoParsingException,

        ProtoSerializationException,

        ServerErrorResponse,

        CyrodorMediaBrowserServiceOnLoadChildren,

        MobileApiException,
                
        SSLError
    }
}
