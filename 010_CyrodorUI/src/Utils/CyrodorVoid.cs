namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Result type of promises that carry no value; they are fulfilled with null.
    /// </summary>
    public class CyrodorVoid
    {
    }
}
