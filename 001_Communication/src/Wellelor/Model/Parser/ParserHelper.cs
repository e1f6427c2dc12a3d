/*
 * Joins highlight coordinate strings with commas, so ["2-5", "9-11"] gives "2-5,9-11". A comma is
 * added only once the result is non-empty, so leading empty entries add no separator, and an empty
 * list gives an empty string.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model.Parser
{
    public static class ParserHelper
    {
        public static string RetrieveHighlightCoordinates(IList<string> nameHighlightCoordinates)
        {
            var builder = "";
            foreach (string highlight in nameHighlightCoordinates)
            {
                if (!string.IsNullOrEmpty(builder))
                {
                    builder += ",";
                }

                builder += highlight;
            }

            return builder;
        }
    }
}
