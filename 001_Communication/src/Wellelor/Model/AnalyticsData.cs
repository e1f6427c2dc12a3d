/*
 * Carries a list of analytics properties, each a named value that is either a single int or string
 * or an array of ints or strings.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class AnalyticsData : DataModel
    {
        public IList<AnalyticsDataItem> AnalyticsItems { get; } = new List<AnalyticsDataItem>();
    }

    public class AnalyticsDataItem
    {
        #region Properties

        /// <summary>
        /// Nothing here ties IsArray or PropertyType to which value fields are filled, and both
        /// array lists always exist, empty by default.
        /// </summary>
        public bool IsArray { get; set; }

        public List<int> PropertyIntArray { get; } = new List<int>();

        public int PropertyIntValue { get; set; }

        public string PropertyName { get; set; }

        public List<string> PropertyStringArray { get; } = new List<string>();

        public string PropertyStringValue { get; set; }

        public AnalyticsPropertyType PropertyType { get; set; }

        #endregion
    }
}
