/*
 * The two deceleration speeds a scroll view can be set to.
 */
namespace Cyrodor.UI.Widget
{
    public enum ScrollDecelerationRate
    {
        Normal,
        Fast
    }
}
