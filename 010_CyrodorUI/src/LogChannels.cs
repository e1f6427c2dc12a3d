/*
 * Gives string names for the UI, animation, network and navigation logging channels.
 */
namespace Cyrodor.UI
{
	public static class LogChannels
	{
		public const string UI_CHANNEL               = "cyrodor_ui";
		public const string UI_ANIMATIONS_CHANNEL    = "cyrodor_ui_animations";
		public const string NETWORK_CHANNEL          = "cyrodor_network";
		/// <summary>
		/// This name uses a different casing pattern from the other channel names, so match it
		/// exactly.
		/// </summary>
		public const string LOGGING_NAVIGATION_CHANNEL  = "Cyrodor_Loggging_NavigationLogs";
	}
}
