/*
 * Holds the test and production API base URLs, written without a scheme;
 * ServerEnvironmentParser.Parse compares input to the production value exactly.
 */
namespace Communication.AppServer
{
    public static class ApiUrl
    {
        public const string API_BASE_URL_TEST = "test-vip-api.music-service.example/api/";
        public const string API_BASE_URL_PROD = "vip-api.music-service.example/api/";
    }
}
