/*
 * Wraps a collection of channels that the constructor creates empty.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class ChannelCollection : DataModel
    {
        #region Constructor

        public ChannelCollection()
        {
            Channels = new List<Channel>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Exposed as ICollection, so callers can add, remove and count but cannot index without a
        /// cast.
        /// </summary>
        public ICollection<Channel> Channels { get; }

        #endregion
    }
}
