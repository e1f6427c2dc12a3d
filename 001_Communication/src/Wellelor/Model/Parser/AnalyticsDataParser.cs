/*
 * Converts a sequence of GAnalyticsData messages into one AnalyticsData with one item per message,
 * in input order. Scalar and array values are copied whatever IsArray says, and SegmentLogger
 * later picks which ones to use. An empty input gives an AnalyticsData with no items.
 */
using System.Collections.Generic;
using com.cyrodor.wellelor.api.proto;

namespace Communication.Wellelor.Model.Parser
{
    class AnalyticsDataParser
    {
        public virtual AnalyticsData Parse(IEnumerable<GAnalyticsData> proto)
        {
            var model = new AnalyticsData();
            foreach (var item in proto)
            {
                var modelItem = new AnalyticsDataItem
                {
                    PropertyName = item.property_name,
                    PropertyType = (AnalyticsPropertyType)item.property_type,
                    IsArray = item.is_array,
                    PropertyStringValue = item.string_value,
                    PropertyIntValue = item.int_value
                };
                modelItem.PropertyStringArray.AddRange(item.string_array);
                modelItem.PropertyIntArray.AddRange(item.int_array);
                model.AnalyticsItems.Add(modelItem);
            }

            return model;
        }
    }
}
