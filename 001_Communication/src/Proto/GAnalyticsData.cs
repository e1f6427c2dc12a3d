namespace com.cyrodor.wellelor.api.proto
{
    /// <summary>
    /// int_array is the contract's one repeated number, which protobuf-net.BuildTools generates as an
    /// array: it starts empty, as AnalyticsDataParser reads it, when the server sends no numbers.
    /// </summary>
    public partial class GAnalyticsData
    {
        public GAnalyticsData() => int_array = System.Array.Empty<int>();
    }
}
