/*
 * The two request methods a web client can use; Get is the default.
 */
namespace Cyrodor.UI.Network {

    public enum WebClientMethod {
        Get,
        Post
    }
}
