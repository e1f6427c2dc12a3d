namespace Cyrodor.UI
{
    /// <summary>
    /// Android resource ids of this library (as aapt would generate them).
    /// </summary>
    public partial class Resource
    {
        public partial class Style
        {
            public const int CustomAlertDialog = 0x7f0f0001;
        }
    }
}
