/*
 * Carries a server's name, its version and the server's reported current time, all left at default
 * values until assigned.
 */
using System;

namespace Communication.Wellelor.Model
{
	public class ServerInfo : DataModel
	{
		#region Constructors

		public ServerInfo()
			: base()
		{

		}

		#endregion

		#region Public Properties

		public string Name { get; set; }

		public DateTime ServerNow { get; set; }

		public string Version { get; set; }

		#endregion
	}
}
