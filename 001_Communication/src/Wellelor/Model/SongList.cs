/*
 * Holds an ordered list of Track items, created empty in the constructor and never replaced from
 * outside.
 */
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
	public class SongList : DataModel
	{
		#region Constructors

		public SongList()
			: base()
		{
			this.Tracks = new List<Track>();
		}

		#endregion

		#region Properties

		public IList<Track> Tracks { get; private set; }

		#endregion
	}
}
