using System;
using Communication.Wellelor.Request;
using Communication.Wellelor.Request.Parser;

namespace Communication.Wellelor
{
    /// <summary>
    /// Maps request types to parser types so a response can be parsed by the parser registered for
    /// its request.
    /// </summary>
    public interface IParserFactory
    {
        /// <summary>
        /// Registers the parser.
        /// </summary>
        /// <typeparam name="TRequest">The 1st type parameter.</typeparam>
        /// <typeparam name="TParser">The 2nd type parameter.</typeparam>
        void RegisterParser<TRequest, TParser>() where TRequest: BaseRequest where TParser: class, IParser;

        /// <summary>
        /// Creates the parser.
        /// </summary>
        /// <returns>The parser.</returns>
        /// <param name="requestType">Request type.</param>
        IParser CreateParser(Type requestType);
    }
}
