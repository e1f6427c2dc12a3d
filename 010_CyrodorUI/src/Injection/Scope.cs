namespace Cyrodor.UI.Injection
{
    /// <summary>
    /// Transient builds a new instance for each request; Singleton shares one instance.
    /// </summary>
    public enum Scope
    {
        Transient,
        Singleton
    }
}
