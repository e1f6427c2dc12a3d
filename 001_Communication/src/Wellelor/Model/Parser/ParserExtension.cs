/*
 * Runs a parse callback. If the callback throws ArgumentNullException or UriFormatException, the
 * same exception type is thrown again with caller-supplied context appended to the message and the
 * original kept as the inner exception. Any other exception passes through untouched.
 */
using System;

namespace Communication.Wellelor.Model.Parser
{
    public static class ParserExtension
    {
        public static T CatchUriParseException<T>(
            string uri,
            Func<string, string> additionalInfosFunc,
            Func<T> parseMethod)
        {
            try
            {
                return parseMethod();
            }
            catch (ArgumentNullException argumentNullException)
            {
                throw new ArgumentNullException(argumentNullException.Message + additionalInfosFunc("null"), argumentNullException);
            }
            catch (UriFormatException uriFormatException)
            {
                throw new UriFormatException(uriFormatException.Message + additionalInfosFunc(uri + " badly formatted"), uriFormatException);
            }
        }
    }
}
