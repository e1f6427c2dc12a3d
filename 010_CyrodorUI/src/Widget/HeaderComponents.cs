using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// What a controller shows in the header: a title or a centre element, and side items.
    /// </summary>
    public class HeaderComponents
    {
        public string Title { get; set; }
        public IUIElement LeftNavigationItem { get; set; }
        public IUIElement CenterNavigationItem { get; set; }
        public IUIElement RightNavigationItem { get; set; }
        public Visibility Visibility { get; set; }
    }
}
