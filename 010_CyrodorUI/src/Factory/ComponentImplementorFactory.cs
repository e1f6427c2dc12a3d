namespace Cyrodor.UI.Factory
{
    /// <summary>
    /// The factory every element asks for its native view; set once at start-up.
    /// </summary>
    public static class ComponentImplementorFactory
    {
        public static IComponentImplementorFactory Instance { get; set; }
    }
}
