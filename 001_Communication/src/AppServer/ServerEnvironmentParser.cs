/*
 * Classifies an API base URL into a server environment. An exact match with the production
 * constant gives prod; otherwise the substrings test, dev and stage are tried in that order, so a
 * URL containing both test and dev yields test. Anything else is unknown, and a null URL throws at
 * Contains.
 */
namespace Communication.AppServer
{
    public enum ServerEnvironment
    {
        unknown,
        dev,
        test,
        stage,
        prod
    }

    public class ServerEnvironmentParser
    {
        public static ServerEnvironment Parse(string apiURL)
        {
            // Exact match only: the production host with an https prefix contains none of the
            // substrings and comes back unknown.
            if (string.Equals(apiURL, ApiUrl.API_BASE_URL_PROD))
            {
                return ServerEnvironment.prod;
            }
            if (apiURL.Contains("test"))
            {
                return ServerEnvironment.test;
            }
            if (apiURL.Contains("dev"))
            {
                return ServerEnvironment.dev;
            }
            if (apiURL.Contains("stage"))
            {
                return ServerEnvironment.stage;
            }

            return ServerEnvironment.unknown;
        }
    }
}
