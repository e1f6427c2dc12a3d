using Cyrodor.UI.Widget;

namespace Wellelor.Core.Page.Component
{
    /// <summary>An item of a home-page section; its native view implements ISectionItemProperty.</summary>
    public class SectionItemElement : UIElement
    {
    }

    /// <summary>A channel item of a home-page section (ISectionChannelItemProperty).</summary>
    public class SectionChannelItemElement : SectionItemElement
    {
    }

    /// <summary>The title of a home-page section (ISectionTitleProperty).</summary>
    public class SectionTitleElement : UIElement
    {
    }
}
