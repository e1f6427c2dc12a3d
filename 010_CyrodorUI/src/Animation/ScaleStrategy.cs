/*
 * Names the three ways a scale change is given: by, to or from-to.
 */
namespace Cyrodor.UI.Animation
{
    public enum ScaleStrategy
    {
        By,
        To,
        FromTo,
    }
}
