/*
 * Exposes one settable float, the corner radius of the sign-in button.
 */
namespace Cyrodor.UI.Property.Interface
{
    public interface IAppleSignInProperty
    {
        float ButtonCornerRadius { get; set; }
    }
}
