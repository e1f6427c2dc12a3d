/*
 * Describes a splash screen: its image, its button properties and three numeric timing values,
 * each paired with a matching Use flag. Nothing here checks or combines them, and reference
 * properties stay null until assigned.
 */
namespace Communication.Wellelor.Model
{
	public class ProviderSplashScreen : DataModel
	{ 
		#region Public Constructors

		public ProviderSplashScreen()
		{

		}

		#endregion

		#region Public Properties

		public int AutoContinueDelayMillis { get; set; }

		public ButtonProperties ButtonProperties { get; set; }

		public int FrequencyHours { get; set; }

		public int FrequencyTimesAppOpened { get; set; }

		public Image SplashScreenImage { get; set; }

		public bool UseAutoContinueDelayMillis { get; set; }

		public bool UseFrequencyHours{ get; set; }

		public bool UseFrequencyTimesAppOpened { get; set; }
		#endregion
	}
}
