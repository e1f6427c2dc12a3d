using System;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;

namespace Wellelor.Core.Page.Component
{
    /// <summary>
    /// A home-page section item; its properties live on the native view the component factory builds for it.
    /// </summary>
    public class SectionItemElement : UIElement, ISectionItemProperty
    {
        private readonly ISectionItemProperty view;

        public SectionItemElement()
        {
            var imp = PropertyImplementorFactory.Instance.MakeProperty<ISectionItemPropertyImp>(this);
            view = imp.GetNativeInterface<ISectionItemProperty>();
            view.Element = this;
        }

        public Rectangle AnchorSubset => view.AnchorSubset;
        public string BadgeImage { get => view.BadgeImage; set => view.BadgeImage = value; }
        IUIElement ISectionItemProperty.Element { get => view.Element; set => view.Element = value; }
        public Action ImageAction { get => view.ImageAction; set => view.ImageAction = value; }
        public int ImageHeight { get => view.ImageHeight; set => view.ImageHeight = value; }
        public string ImageUrl { get => view.ImageUrl; set => view.ImageUrl = value; }
        public string Name { get => view.Name; set => view.Name = value; }
        public Action NameAction { get => view.NameAction; set => view.NameAction = value; }
    }

    /// <summary>
    /// A section item for a channel: also its liked heart and menu button.
    /// </summary>
    public class SectionChannelItemElement : SectionItemElement, ISectionChannelItemProperty
    {
        private ISectionChannelItemProperty ChannelView => (ISectionChannelItemProperty)NativeElement;

        public bool IsLiked { get => ChannelView.IsLiked; set => ChannelView.IsLiked = value; }
        public bool ShowMenuOptions { get => ChannelView.ShowMenuOptions; set => ChannelView.ShowMenuOptions = value; }
    }

    /// <summary>
    /// A section's title with its "view more" link.
    /// </summary>
    public class SectionTitleElement : UIElement, ISectionTitleProperty
    {
        private ISectionTitleProperty View => (ISectionTitleProperty)NativeElement;

        public SectionTitleElement()
        {
            View.Element = this;
        }

        IUIElement ISectionTitleProperty.Element { get => View.Element; set => View.Element = value; }
        public bool ShowViewMore { get => View.ShowViewMore; set => View.ShowViewMore = value; }
        public string Title { get => View.Title; set => View.Title = value; }
        public string ViewMore { get => View.ViewMore; set => View.ViewMore = value; }
    }
}
