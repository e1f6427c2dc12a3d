/*
 * A ScrollElement subtype with no added state or behavior.
 */
namespace Cyrodor.UI.Widget
{
    public class VerticalScrollElement : ScrollElement
    {
        public VerticalScrollElement()
        {

        }
    }
}
