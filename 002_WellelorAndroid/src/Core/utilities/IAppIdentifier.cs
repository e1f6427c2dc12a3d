/*
 * Exposes a bundle identifier property and a method returning an app identifier.
 */
namespace Wellelor.Core.utilities
{
    public interface IAppIdentifier
    {
        string BundleIdentifier { get; }

        string GetAppIdentifier();
    }
}
