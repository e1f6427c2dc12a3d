/*
 * A ScrollElement that uses the default ScrollElement.Style and adds nothing.
 */
namespace Cyrodor.UI.Widget
{
    public class HorizontalScrollElement : ScrollElement
    {
        public HorizontalScrollElement()
        {
        }
    }
}
