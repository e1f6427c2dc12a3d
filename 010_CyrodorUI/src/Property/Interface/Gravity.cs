/*
 * Three gravity values: Start, Center and End; Start is the default value.
 */
namespace Cyrodor.UI.Property.Interface
{
    public enum Gravity
    {
        Start,
        Center,
        End
    }
}
