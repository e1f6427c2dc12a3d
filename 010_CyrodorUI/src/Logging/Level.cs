/*
 * Log levels numbered 0 to 4, from Debug up to Critical.
 */
namespace Cyrodor.UI.Logging
{
    public enum Level
    {
        Debug,
        Info,
        Warning,
        Error,
        Critical
    }
}
