namespace Wellelor.Core.Auto
{
    public enum CarItemType
    {
        Tab,
        Genre,
        Channel
    }

    /// <summary>
    /// One entry of the car's media tree: a tab, a genre or a playable channel.
    /// </summary>
    public class CarItem
    {
        public string MediaID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>A bundled icon (one of <see cref="Images"/>); wins over ImageUrl.</summary>
        public string Icon { get; set; }
        public string ImageUrl { get; set; }
        public CarItemType Type { get; set; }
    }

    /// <summary>
    /// Names of the bundled icons of the car tabs.
    /// </summary>
    public static class Images
    {
        public const string CarHistoryIcon = "ic_car_history";
        public const string CarChannelsIcon = "ic_car_channels";
        public const string CarExploreIcon = "ic_car_explore";
    }
}
