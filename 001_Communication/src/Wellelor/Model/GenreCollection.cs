/*
 * Wraps a collection of genres that the constructor creates empty and that, having no setter, is
 * filled in place.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class GenreCollection : DataModel
    {
        #region Constructor

        public GenreCollection()
        {
            Genres = new List<Genre>();
        }

        #endregion

        #region Properties

        public ICollection<Genre> Genres { get; }

        #endregion
    }
}
