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

        public partial class Styleable
        {
            public static int[] ConstantSizeLayout = new int[] { 0x7f030001 };
            public const int ConstantSizeLayout_useRealScreenSize = 0;
        }
    }
}
