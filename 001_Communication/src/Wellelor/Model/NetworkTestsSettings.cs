/*
 * Reads and writes the network test options through IUserPreference. Each getter reads the stored
 * preference every time it is called and falls back to a fixed default (false, or Normal).
 * GetUrlForVastFile combines the stored VAST file type and timeout flag into a URL under the
 * server's API base.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Communication.NetworkTestsPreferences;
using Communication.Wellelor.Request.Parameters;
using Cyrodor.UI.UserPreference;

namespace Communication.Wellelor.Model
{
	/// <summary>
	/// Network test settings kept in the user preferences; each change is stored at once, then
	/// PropertyChanged and OnSettingsUpdated are raised. The test server is under the API base.
	/// </summary>
	public class NetworkTestsSettings : INetworkTestsSettings
	{
		private readonly IUserPreference userPreference;
		private readonly IServerConfig serverConfig;

		public NetworkTestsSettings(IUserPreference userPreference, IServerConfig serverConfig)
		{
			this.userPreference = userPreference;
			this.serverConfig = serverConfig;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public Action OnSettingsUpdated { get; set; }

		public bool DFPTimeoutEnabled
		{
			get => userPreference.GetBool(NetworkTestsPreferenceKeys.DFP_TIMEOUT_ENABLED, false);
			set => Store(editor => editor.SetBool(NetworkTestsPreferenceKeys.DFP_TIMEOUT_ENABLED, value));
		}

		/// <summary>
		/// The path is joined by plain concatenation, so ApiBase must already end with a slash.
		/// </summary>
		public string NetworkTestServer => serverConfig.ApiBase + "networktests/";

		public VastFileTypesList VastFileType
		{
			// The enum is stored as its int value, and the default also goes in as an int.
			get => (VastFileTypesList)userPreference.GetInt(NetworkTestsPreferenceKeys.VAST_FILE_TYPE, (int)VastFileTypesList.Normal);
			set => Store(editor => editor.SetInt(NetworkTestsPreferenceKeys.VAST_FILE_TYPE, (int)value));
		}

		public bool VastTimeoutEnabled
		{
			get => userPreference.GetBool(NetworkTestsPreferenceKeys.VAST_TIMEOUT_ENABLED, false);
			set => Store(editor => editor.SetBool(NetworkTestsPreferenceKeys.VAST_TIMEOUT_ENABLED, value));
		}

		public String GetUrlForVastFile()
		{
			// With VastFileType Normal and the timeout off, this gives ApiBase +
			// "networktests/vast/normal?timeout=false", because both values are lowercased.
			return $"{NetworkTestServer}vast/{VastFileType.ToString().ToLowerInvariant()}?timeout={VastTimeoutEnabled.ToString().ToLowerInvariant()}";
		}

		/// <summary>
		/// CallerMemberName fills in the calling property's name, for example "VastTimeoutEnabled",
		/// so PropertyChanged names the setting that changed.
		/// </summary>
		private void Store(Action<IUserPreferenceEditor> change, [CallerMemberName] string propertyName = null)
		{
			var editor = userPreference.Edit();
			change(editor);
			// Changes are applied before either event is raised, so handlers that read the
			// property already see the new value.
			editor.ApplyChanges();
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
			OnSettingsUpdated?.Invoke();
		}
	}
}
