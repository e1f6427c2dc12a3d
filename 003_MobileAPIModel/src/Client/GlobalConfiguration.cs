namespace MobileAPI.Client
{
    /// <summary>
    /// The process-wide configuration that API accessors take when they are built
    /// </summary>
    public partial class GlobalConfiguration : Configuration
    {
        /// <summary>
        /// Gets or sets the configuration new accessors read
        /// </summary>
        public static Configuration Instance { get; set; } = new GlobalConfiguration();
    }
}
