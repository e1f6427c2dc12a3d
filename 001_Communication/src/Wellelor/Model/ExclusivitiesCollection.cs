/*
 * Wraps a collection of Exclusivities groups that the constructor creates empty and that, lacking
 * a setter, is filled in place.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
    public class ExclusivitiesCollection : DataModel
    {
        #region Constructor

        public ExclusivitiesCollection()
        {
            ExclusivitiesCol = new List<Exclusivities>();
        }

        #endregion

        #region Properties

        public ICollection<Exclusivities> ExclusivitiesCol { get; }

        #endregion
    }
}
