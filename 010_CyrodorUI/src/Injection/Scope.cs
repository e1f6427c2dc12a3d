namespace Cyrodor.UI.Injection
{
    /// <summary>
    /// Transient builds a new instance for each request; Singleton shares one instance.
    /// ApplicationSingleton and Global share one instance for the app, PageSingleton one per page
    /// scope, Instance builds a new one each time.
    /// </summary>
    public enum Scope
    {
        Transient,
        Singleton,
        ApplicationSingleton,
        Global,
        PageSingleton,
        Instance
    }
}
