/*
 * Gives a container a readable and settable Name string.
 */
namespace Cyrodor.UI.Widget
{
    public interface IContainerDebugName
    {
        string Name { get; set; }
    }
}
