/*
 * Names the two target platforms; IOS is the default zero value.
 */
namespace Cyrodor.UI.Device
{
    public enum Platform
    {
        IOS,
        Android
    }
}
