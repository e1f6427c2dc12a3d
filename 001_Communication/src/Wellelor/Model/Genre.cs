/*
 * A genre with an id, name, vibe code, icons and its channels. The channel list is created empty
 * in the constructor and has no setter, so callers add to it in place.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class Genre : DataModel
    {
        #region Constructor

        public Genre()
        {
            Channels = new List<Channel>();
        }

        #endregion

        #region Properties

        public IList<Channel> Channels { get; }

        public Resource Icons { get; set; }

        public string Id { get; set; }

        public string Name { get; set; }

        public string VibeCode { get; set; }

        #endregion
    }
}
