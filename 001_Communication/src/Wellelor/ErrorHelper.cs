/*
 * Turns failures from the mobile API client into Error objects that carry a LogErrorInfo for
 * logging. FromApiException maps a client ApiException using its error code and correlation id.
 * FromException handles any other exception, first searching its InnerException chain with
 * GetSSLException so that an SSL failure anywhere in the chain is reported as a certificate error.
 * In both paths the Error's Message is the detail string built from its LogErrorInfo.
 */
using System;
using Communication.ErrorLogger.ErrorLogs;
using Communication.Exceptions;
using Communication.Wellelor.Model;
using MobileAPI.Client;

namespace Communication.Wellelor;

public static class ErrorHelper
{
    /// <summary>
    /// Only this status code maps an ApiException to a certificate error; any other code becomes a
    /// generic error.
    /// </summary>
    private const int SSL_HANDSHAKE_FAILED_STATUS_CODE = 495;

    public static Error FromApiException(ApiException exception, string requestPath)
    {
        var logErrorInfo = new LogErrorInfo
                           {
                               CorrelationID = exception.CorrelationId,
                               Message       = $"StatusCode:{exception.ErrorCode}\n{exception.Message}",
                               ErrorType     = LogErrorType.MobileApiError,
                               RequestPath   = requestPath
                           };

        return new Error
               {
                   ErrorType = exception.ErrorCode == SSL_HANDSHAKE_FAILED_STATUS_CODE
                                   ? ErrorType.NetworkSslCertificateException
                                   : ErrorType.GenericException,
                   Message      = logErrorInfo.GetErrorDetailString(),
                   LogErrorInfo = logErrorInfo
               };
    }

    public static Error FromException(Exception exception, string requestPath)
    {
        var isSslException        = false;
        var innerSslErrorFromWeb = GetSSLException(exception);
        if (innerSslErrorFromWeb is not null)
        {
            isSslException = true;
            // Replaces the outer exception so the logged message and stack trace describe the SSL
            // failure rather than its wrapper.
            exception      = innerSslErrorFromWeb;
        }

        var logErrorInfo = new LogErrorInfo
                           {
                               CorrelationID = "-",
                               Message       = exception.Message,
                               Info          = exception.StackTrace ?? "",
                               ErrorType     = LogErrorType.MobileApiException,
                               RequestPath   = requestPath
                           };

        var error = new Error
                    {
                        ErrorType = isSslException
                                        ? ErrorType.NetworkSslCertificateException
                                        : ErrorType.GenericException,
                        Message      = logErrorInfo.GetErrorDetailString(),
                        LogErrorInfo = logErrorInfo
                    };

        return error;
    }

    public static Exception? GetSSLException(Exception exception)
    {
        var innerException = exception;
        // Checks the exception itself first, then each inner one in turn, and returns the
        // outermost match, or null when none is an SSL error.
        while (innerException is not null)
        {
            if (SSLErrorDetection.IsSSLError(innerException))
            {
                return innerException;
            }

            innerException = innerException.InnerException;
        }

        return null;
    }
}
