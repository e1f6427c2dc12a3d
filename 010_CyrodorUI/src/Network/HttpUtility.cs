using System;
using System.Collections.Generic;

namespace Cyrodor.UI.Network
{
    public static class HttpUtility
    {
        /// <summary>
        /// The decoded query parameters of the address, in order; a repeated key keeps its last value.
        /// </summary>
        public static IDictionary<string, string> ParseQueryString(Uri uri)
        {
            var query = System.Web.HttpUtility.ParseQueryString(uri.Query);
            var parameters = new Dictionary<string, string>();
            foreach (var key in query.AllKeys)
            {
                if (key != null)
                    parameters[key] = query[key];
            }
            return parameters;
        }
    }
}
