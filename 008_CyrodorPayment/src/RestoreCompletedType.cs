namespace Cyrodor.Payment
{
    /// <summary>
    /// Result completion of restore action.
    /// </summary>
    public enum RestoreCompletedType
    {
        /// <summary>
        /// Product restored
        /// </summary>
        Success,
        /// <summary>
        /// Not product to restore
        /// </summary>
        NothingToRestore,
        /// <summary>
        /// Restore Error
        /// </summary>
        Error
    }
}
