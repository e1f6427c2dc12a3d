using Communication.Wellelor;

namespace Wellelor.Core.Setup
{
    /// <summary>
    /// The brand the app runs as, set once at start.
    /// </summary>
    public static class AppInformation
    {
        public static AppBrand Brand { get; private set; }

        public static void SetBrand(AppBrand brand)
        {
            Brand = brand;
        }
    }
}
