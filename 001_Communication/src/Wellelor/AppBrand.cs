/*
 * Distinguishes the Music and Business app brands.
 */
namespace Communication.Wellelor
{
    public enum AppBrand
    {
        Music,
        Business
    }
}
