/*
 * A named group of channels with an id. The channel list is created empty in the constructor and
 * can only be filled, not replaced.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class Exclusivities : DataModel
    {
        #region Constructor

        public Exclusivities()
        {
            Channels = new List<Channel>();
        }

        #endregion

        #region Properties

        public IList<Channel> Channels { get; }

        public string Id { get; set; }

        public string Name { get; set; }

        #endregion
    }
}
