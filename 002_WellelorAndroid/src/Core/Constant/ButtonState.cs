namespace Wellelor.Core.Constant
{
    /// <summary>
    /// How a player button shows: usable, shown disabled, or left out.
    /// </summary>
    public enum ButtonState
    {
        Visible,
        Invisible,
        Gone
    }
}
