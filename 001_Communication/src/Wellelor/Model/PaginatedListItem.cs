namespace Communication.Wellelor.Model
{
    /// <summary>
    /// A list entry: the item itself (channel, track, artist…) and, for history lists, the event.
    /// </summary>
    public class PaginatedListItem : DataModel
    {
        public DataModel Data { get; set; }

        public HistoryItem History { get; set; }
    }
}
