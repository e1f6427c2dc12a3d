/*
 * Converts a GTrialInfo proto into the model's trial info. The access status is always mapped
 * through an extension method, while the end date is parsed only when the proto supplies a
 * non-empty string.
 */
using System;
using System.Globalization;
using com.cyrodor.wellelor.api.proto;
using Communication.Wellelor.Request;

namespace Communication.Wellelor.Model.Parser
{
	class CyrodorTrialInfo
	{
		public virtual Model.CyrodorTrialInfo Parse(GTrialInfo trialInfo)
		{
			var value = new Model.CyrodorTrialInfo();

			value.TrialStatus = trialInfo.trial_access_status.ToWellelorTrialAccessStatus();

			if (!string.IsNullOrEmpty(trialInfo.end_date))
			{
				// Parsed with the current culture, so the date layout it expects follows the
				// device locale; a string it cannot read throws FormatException.
				value.EndDate = DateTime.Parse(trialInfo.end_date, CultureInfo.CurrentCulture);
			}

			return value;
		}
	}
}
