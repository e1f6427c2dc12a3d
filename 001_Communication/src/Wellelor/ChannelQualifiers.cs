using System;

namespace Communication.Wellelor
{
    /// <summary>
    /// Qualifiers are just arbitrary labels that can mean something to the platform.
    /// On a channel we can have many qualifiers
    /// 
    /// Exclusive: content that is not available in MS Free
    /// </summary>
    [Flags]
    public enum ChannelQualifiers
    {
        /// <summary>
        /// This is a flags enum, so values must stay powers of two to combine them.
        /// </summary>
        None = 0,

        Exclusive = 1,
    }
}
