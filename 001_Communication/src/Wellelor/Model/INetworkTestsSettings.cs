/*
 * Test switches for network behaviour. They cover timeout toggles for DFP and VAST and the chosen
 * VAST file variant. Changes are reported through both an event and a callback.
 */
using System;
using System.ComponentModel;

namespace Communication.Wellelor.Model
{
	public enum VastFileTypesList
	{
		Normal,
		Empty,
		InvalidTag,
		InvalidContent
	}

	public interface INetworkTestsSettings
	{
		bool DFPTimeoutEnabled { get; set; }
		Action OnSettingsUpdated { get; set; }
		event PropertyChangedEventHandler PropertyChanged;
		string NetworkTestServer { get; }
		VastFileTypesList VastFileType { get; set; }
		bool VastTimeoutEnabled { get; set; }
		String GetUrlForVastFile();
	}
}
