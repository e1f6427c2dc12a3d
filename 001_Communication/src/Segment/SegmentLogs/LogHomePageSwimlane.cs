/*
 * Builds the "Home Page Swimlane Clicked" event for a clicked item. It describes the item's
 * section by id, type and position, then the item's own position, the section's item count, and
 * the item's type and id.
 */
using Communication.Segment;
using Communication.Segment.SegmentLogs;

namespace Communication.Segment.SegmentLogs
{
    public class LogHomePageSwimlane : SegmentLog
    {
        private const string EVENT_NAME = "Home Page Swimlane Clicked";
        private const string PROPERTY_ITEM_COUNT = "item_count";
        private const string PROPERTY_ITEM_ID = "item_id";
        private const string PROPERTY_ITEM_POSITION = "item_position";
        private const string PROPERTY_ITEM_TYPE = "item_type";
        private const string PROPERTY_SECTION_ID = "section_id";
        private const string PROPERTY_SECTION_POSITION = "section_position";
        private const string PROPERTY_SECTION_TYPE = "section_type";

        public LogHomePageSwimlane(string sectionId, string sectionType, int sectionPosition, int itemPosition, int itemCount, string itemType, string itemId)
        {
            Name = EVENT_NAME;
            Properties.Add(new SegmentLogStringProperty(PROPERTY_SECTION_ID, sectionId));
            // Only sectionType goes through SegmentUtils.ConvertCamelCaseToUpperUnderscore.
            // itemType is logged as given, so the two type fields can differ in style.
            Properties.Add(new SegmentLogStringProperty(PROPERTY_SECTION_TYPE, SegmentUtils.ConvertCamelCaseToUpperUnderscore(sectionType)));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_SECTION_POSITION, sectionPosition));
            Properties.Add(new SegmentLogIntProperty(PROPERTY_ITEM_POSITION, itemPosition));
            // itemCount is logged separately from itemPosition, and nothing here checks that the
            // position lies within the count.
            Properties.Add(new SegmentLogIntProperty(PROPERTY_ITEM_COUNT, itemCount));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ITEM_TYPE, itemType));
            Properties.Add(new SegmentLogStringProperty(PROPERTY_ITEM_ID, itemId));
        }
    }
}
