/*
 * Lists the two theme choices, dark and light, for this button type.
 */
namespace Cyrodor.UI.Widget
{
    public enum AppleButtonTheme
    {
        Dark,
        Light
    }
}
