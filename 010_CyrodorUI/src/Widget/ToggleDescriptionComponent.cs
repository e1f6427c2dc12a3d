/*
 * Builds a fixed three-child constraint container. The title, description and toggle get their
 * gravities when the component is created and are added in that order. The gravities are set
 * before any container has given the children a layout implementor, so they are only stored until
 * then. The children are exposed only through their interfaces, so callers can style and fill them
 * but can't replace them.
 */
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// A title with a description under it on the left and a toggle on the right.
    /// </summary>
    public class ToggleDescriptionComponent : ConstraintContainer, IToggleDescriptionComponent
    {
        private readonly TextElement title = new TextElement { HorizontalLayoutGravity = LayoutGravity.Start, VerticalLayoutGravity = LayoutGravity.Start };
        private readonly TextElement description = new TextElement { HorizontalLayoutGravity = LayoutGravity.Start, VerticalLayoutGravity = LayoutGravity.End };
        private readonly ToggleElement toggle = new ToggleElement { HorizontalLayoutGravity = LayoutGravity.End, VerticalLayoutGravity = LayoutGravity.Center };

        public ToggleDescriptionComponent()
        {
            AddChild(title);
            AddChild(description);
            AddChild(toggle);
        }

        public ITextElement Description => description;
        public ITextElement Title => title;
        public IToggleElement Toggle => toggle;
    }
}
