using System;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget;

namespace Wellelor.Core.Page.Component
{
    /// <summary>
    /// An item of a home-page section: an image with a name under it, each with its tap action.
    /// </summary>
    public interface ISectionItemProperty
    {
        Rectangle AnchorSubset { get; }
        string BadgeImage { get; set; }
        IUIElement Element { get; set; }
        Action ImageAction { get; set; }
        int ImageHeight { get; set; }
        string ImageUrl { get; set; }
        string Name { get; set; }
        Action NameAction { get; set; }
    }

    /// <summary>
    /// A channel item, which also shows whether the channel is liked and its menu button.
    /// </summary>
    public interface ISectionChannelItemProperty : ISectionItemProperty
    {
        bool IsLiked { get; set; }
        bool ShowMenuOptions { get; set; }
    }

    /// <summary>
    /// A section's title, with an optional "view more" link.
    /// </summary>
    public interface ISectionTitleProperty
    {
        IUIElement Element { get; set; }
        bool ShowViewMore { get; set; }
        string Title { get; set; }
        string ViewMore { get; set; }
    }

    /// <summary>
    /// Gives the section element the native view that implements it.
    /// </summary>
    public interface ISectionItemPropertyImp : IPropertyImplementor
    {
        T GetNativeInterface<T>() where T : class;
    }
}
