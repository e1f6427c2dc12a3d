namespace Communication.Wellelor
{
    /// <summary>
    /// Allows for nullable boolean values to be passed as parameters.
    /// This boolean would normally be checked against a server-side database, 
    /// so the server side treats "unsetted" as NULL, whereas "true" and "false" are explicit.
    /// </summary>
    public enum BooleanValue
    {
        /// <summary>
        /// The default value is the unset state, so an uninitialized field means that no value was
        /// set.
        /// </summary>
        Unsetted,
        True,
        False
    }
}
