/*
 * Holds the preference key strings for the network test settings: a DFP timeout flag, a VAST file
 * type and a VAST timeout flag.
 */
using Cyrodor.UI.Utils;

namespace Communication.NetworkTestsPreferences
{
    [IgnoreReordering]
    public class NetworkTestsPreferenceKeys
    {
        public const string DFP_TIMEOUT_ENABLED = "NetworkTestsSettings_DFP_timeout";
        public const string VAST_FILE_TYPE = "NetworkTestsSettings_Vast_file_type";
        public const string VAST_TIMEOUT_ENABLED = "NetworkTestsSettings_Vast_timeout";
    }
}
