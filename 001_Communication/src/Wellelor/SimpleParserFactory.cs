/*
 * Builds a map from request type to parser type once, by reflection over the assembly that holds
 * BaseRequest, and then creates parsers on demand. RegisterParser can add or replace entries after
 * construction. CreateParser fills a parser's constructor parameters with services from the
 * container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Communication.Wellelor.Request;
using Communication.Wellelor.Request.Parser;
using Cyrodor.UI.Injection;

namespace Communication.Wellelor
{
    /// <summary>
    /// Finds the parser of each request: the Request.Parser class of the same name, a "…Request"
    /// class having a "…Parser", the LinkAccountBy… requests sharing LinkAccount, and the few
    /// renamed below. A parser's constructor arguments come from the container.
    /// </summary>
    public class SimpleParserFactory : IParserFactory
    {
        private static readonly Dictionary<string, string> renamedParsers = new Dictionary<string, string>
        {
            { "PriorityLoginRefresh", "LoginRefresh" },
            { "UserForgotPassword", "ResetPassword" },
            { "LogNavigationEventWithoutSession", "LogNavigationEvent" },
        };

        private readonly IContainer container;

        private readonly Dictionary<Type, Type> parsers = new Dictionary<Type, Type>();

        public SimpleParserFactory(IContainer container)
        {
            this.container = container;

            var assembly = typeof(BaseRequest).Assembly;
            // Only concrete BaseRequest subclasses are scanned, and parsers are looked up in the
            // same assembly, so a parser defined elsewhere has to be added with RegisterParser.
            foreach (var requestType in assembly.GetTypes().Where(t => !t.IsAbstract && typeof(BaseRequest).IsAssignableFrom(t)))
            {
                string name = requestType.Name;
                // Order matters here. The LinkAccountBy prefix wins over the renames, and a
                // renamed name is used as it is, without the Request-to-Parser swap. For example,
                // GetGenresRequest becomes GetGenresParser, while TuneStation matches no rule and
                // is looked up unchanged.
                if (name.StartsWith("LinkAccountBy"))
                    name = "LinkAccount";
                else if (renamedParsers.TryGetValue(name, out var renamed))
                    name = renamed;
                else if (name.EndsWith("Request"))
                    name = name.Substring(0, name.Length - "Request".Length) + "Parser";

                // A request with no type of that name in IParser's namespace is left out of the
                // map, and CreateParser then throws KeyNotFoundException for it.
                var parserType = assembly.GetType(typeof(IParser).Namespace + "." + name);
                if (parserType != null)
                    parsers[requestType] = parserType;
            }
        }

        public void RegisterParser<TRequest, TParser>() where TRequest : BaseRequest where TParser : class, IParser
        {
            parsers[typeof(TRequest)] = typeof(TParser);
        }

        public IParser CreateParser(Type requestType)
        {
            // First() takes whichever public constructor reflection lists first, so each parser is
            // expected to have exactly one.
            var constructor = parsers[requestType].GetConstructors().First();
            // Each argument is fetched from the container by its parameter type, in declaration
            // order.
            return (IParser)constructor.Invoke(constructor.GetParameters().Select(p => container.GetService(p.ParameterType)).ToArray());
        }
    }
}
