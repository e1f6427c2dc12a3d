namespace Communication.Wellelor
{
    /// <summary>
    /// Define wether this is a production build.
    /// </summary>
    public interface IProductionBuild
    {
        /// <summary>
        /// True for production builds; other builds may switch on test settings.
        /// </summary>
        bool IsProductionBuild { get; }
    }
}
