/*
 * Builds a header from three slot containers (left, centre, right) and a title text, and hands the
 * left and right slots to the native header. Each setter swaps the content of one slot through
 * Replace, which first moves an element out of its old parent. The static BackButton is shared by
 * every header, and placing it on the left wires its click to this header's BackAction.
 */
using System;
using Cyrodor.UI.Controller;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// The navigation header (HeaderLayout): a left item, a title or centre element, and a right
    /// item. The shared BackButton, when shown on the left, runs BackAction.
    /// </summary>
    public class HeaderElement : ConstraintContainer
    {
        private readonly ConstraintContainer leftContainer = new ConstraintContainer { HeightMode = SizeMode.MatchParent, HorizontalLayoutGravity = LayoutGravity.Start, VerticalLayoutGravity = LayoutGravity.Center };
        private readonly ConstraintContainer centerContainer = new ConstraintContainer { HeightMode = SizeMode.MatchParent, HorizontalLayoutGravity = LayoutGravity.Center, VerticalLayoutGravity = LayoutGravity.Center };
        private readonly ConstraintContainer rightContainer = new ConstraintContainer { HeightMode = SizeMode.MatchParent, HorizontalLayoutGravity = LayoutGravity.End, VerticalLayoutGravity = LayoutGravity.Center };
        private readonly TextElement titleElement = new TextElement { HorizontalLayoutGravity = LayoutGravity.Center, VerticalLayoutGravity = LayoutGravity.Center };

        public HeaderElement()
        {
            AddChild(leftContainer);
            AddChild(centerContainer);
            AddChild(rightContainer);
            // The cast requires NativeElement to be an IHeaderNativeElement. Only the left and
            // right slots are handed over; the centre slot is not.
            var nativeHeader = (IHeaderNativeElement)NativeElement;
            nativeHeader.LeftContainer = leftContainer;
            nativeHeader.RightContainer = rightContainer;
        }

        public static IUIElement BackButton { get; set; }

        public Action BackAction { get; set; }

        /// <summary>
        /// Returns the last text given to SetTitle, even after another element has replaced the
        /// title in the centre slot.
        /// </summary>
        public string Title => titleElement.Text;

        public void SetLeftElement(IUIElement element, bool animated)
        {
            // The lambda reads BackAction when the click happens, so a later change to BackAction
            // takes effect without calling this again. Because the button is shared, the header
            // that placed it most recently owns its click.
            if (element != null && element == BackButton)
            {
                element.SetClickAction(() => BackAction?.Invoke());
            }
            Replace(leftContainer, element);
        }

        public void SetCenterElement(IUIElement element, bool animated)
        {
            Replace(centerContainer, element);
        }

        public void SetRightElement(IUIElement element, bool animated)
        {
            Replace(rightContainer, element);
        }

        public void SetTitle(string title, bool animated)
        {
            titleElement.Text = title;
            Replace(centerContainer, titleElement);
        }

        public void SetVisibility(Visibility visibility, bool animated, AnimationDirection animationDirection)
        {
            Visibility = visibility;
        }

        /// <summary>
        /// Returns early when the element is already in this slot, so it is not detached and
        /// re-added, and a null element just empties the slot. Otherwise the element is detached
        /// from any previous parent, such as another header's slot, before it is added here.
        /// </summary>
        private static void Replace(ConstraintContainer container, IUIElement element)
        {
            if (element != null && container.Contains(element))
                return;
            container.RemoveAllChild();
            if (element != null)
            {
                element.Parent?.RemoveChild(element);
                container.AddChild(element);
            }
        }
    }
}
