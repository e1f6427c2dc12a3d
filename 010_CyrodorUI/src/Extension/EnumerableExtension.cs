/*
 * Lets callers enumerate a possibly null sequence by substituting an empty one.
 */
using System.Collections.Generic;
using System.Linq;

namespace Cyrodor.UI.Extension
{
    public static class EnumerableExtension
    {
        public static IEnumerable<T> Safe<T>(this IEnumerable<T> source) =>
            source ?? Enumerable.Empty<T>();
    }
}
