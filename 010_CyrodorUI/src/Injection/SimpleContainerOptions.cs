namespace Cyrodor.UI.Injection
{
    /// <summary>
    /// Options applied to the SimpleInjector container behind SimpleContainer.
    /// </summary>
    public class SimpleContainerOptions
    {
        /// <summary>
        /// A later registration of a type replaces the earlier one instead of throwing.
        /// </summary>
        public bool AllowOverriding { get; set; }

        /// <summary>
        /// Concrete types that were never registered are built on request (Transient).
        /// </summary>
        public bool ResolveUnregisteredConcreteTypes { get; set; }
    }
}
