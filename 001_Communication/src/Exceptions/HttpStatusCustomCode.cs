/*
 * Nonstandard HTTP status values; AppServerFactory reports SSL certificate failures as 495.
 */
namespace Communication.Exceptions
{
    public static class HttpStatusCustomCode
    {
        public const int SSLCertificateError = 495;
    }
}
