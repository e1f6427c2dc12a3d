namespace Wellelor.Core.Constant.UI
{
    /// <summary>
    /// Device-specific corrections of the layout dimensions.
    /// </summary>
    public static class DimensionsPatches
    {
        public static bool IsNexus9 { get; private set; }

        public static void InitIsNexus9(bool isNexus9)
        {
            IsNexus9 = isNexus9;
        }
    }
}
