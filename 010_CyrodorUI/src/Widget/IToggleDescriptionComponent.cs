/*
 * Container composed of a title text, a description text and a toggle.
 */
namespace Cyrodor.UI.Widget
{
    public interface IToggleDescriptionComponent
        : IUIElementContainer
    {
        ITextElement Description { get; }
        ITextElement Title { get; }
        IToggleElement Toggle { get; }
    }
}
