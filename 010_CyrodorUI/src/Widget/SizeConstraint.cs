namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// Relates the size of an element in a stack to a target element.
    /// </summary>
    public class SizeConstraint
    {
        public SizeConstraint(IUIElement element, IUIElement target, SpacingRelation spacingRelation)
        {
            Element = element;
            Target = target;
            SpacingRelation = spacingRelation;
        }

        public IUIElement Element { get; }
        public IUIElement Target { get; }
        public SpacingRelation SpacingRelation { get; }
    }
}
