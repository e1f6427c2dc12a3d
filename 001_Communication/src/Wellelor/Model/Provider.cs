/*
 * Holds one provider's display and sign-in settings as a data model. The constructor fills every
 * collection property with an empty instance, so callers can add entries at once without null
 * checks. Those collection properties have private setters, so the instances are filled in place
 * and never replaced from outside.
 */
using System;
using System.Collections.Generic;

namespace Communication.Wellelor.Model
{
	public class Provider : DataModel
	{
		#region Constructors

		public Provider()
		{
			this.Backgrounds = new Dictionary<DataOption, Image>();
			this.Logos = new Dictionary<DataOption, Image>();
			this.Languages = new List<string>();
			this.LogOnModes = new List<LogOnMode>();
			this.PreauthorizedOffersWithDetails = new Dictionary<DataOption, PreAuthorizedOffer>();

			// CanSelectOtherProvider is the only flag given a non-default value, so a new Provider
			// allows selecting another provider unless the data clears it.
			this.CanSelectOtherProvider = true;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Keyed by DataOption, so each option maps to at most one image; adding a duplicate key
		/// through Add throws.
		/// </summary>
		public Dictionary<DataOption, Image> Backgrounds { get; private set; }

		public Dictionary<DataOption, Image> Logos { get; private set; }

		public Dictionary<DataOption, PreAuthorizedOffer> PreauthorizedOffersWithDetails { get; private set; }

		public bool CanSelectOtherProvider { get; set; }

		#endregion



		#region Public Properties

		public IList<string> Languages { get; private set; }

		public IList<LogOnMode> LogOnModes { get; private set; }

		public Boolean AllowVIPUpgrade { get; set; }

		public Boolean AuthorizeLaterEnabled { get; set; }

		public int ChannelCount { get; set; }

		public int GenreCount { get; set; }

		public String Id { get; set; }

		public bool IsCyrodor { get; set; }

		public string LogOnUrl { get; set; }

		public string Name { get; set; }

		public string RedirectTokenName { get; set; }

		public bool ServiceAvailable { get; set; }

		public DateTime ServiceStartDate { get; set; }

		public ProviderSplashScreen SplashScreen { get; set; }

		public Boolean CyrodorAccountRequired { get; set; }

		public Boolean Visible { get; set; }

		public String WatermarkAuthenticationMessage { get; set; }
		#endregion
	}
}
