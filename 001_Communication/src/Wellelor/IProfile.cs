/*
 * Profile operations. Every call resolves with the whole ProfileCollection or rejects with an
 * Error. The events report collection updates and errors on the current profile.
 */
using Communication.Wellelor.Model;
using Cyrodor.UI.Utils;

using System;
using System.Collections.Generic;

namespace Communication.Wellelor
{
public interface IProfile
{
	Promise<ProfileCollection, Error> CreateProfile();
	Promise<ProfileCollection, Error> DeleteProfile(ProfileVersion profileVersion);
	Promise<ProfileCollection, Error> GetProfileList();

	Promise<ProfileCollection, Error> ResetProfile(
		ProfileVersion profileVersion);

	/// <summary>
	/// Two overloads: one with no argument and one that takes a ProfileVersion.
	/// </summary>
	Promise<ProfileCollection, Error> SelectPermanentProfile();
	Promise<ProfileCollection, Error> SelectPermanentProfile(
		ProfileVersion profileVersion);
	Promise<ProfileCollection, Error> SelectProfile(
		ProfileVersion profileVersion);

	/// <summary>
	/// These three overloads change the name, the user settings, or both, for the given
	/// ProfileVersion.
	/// </summary>
	Promise<ProfileCollection, Error> UpdateProfile(
		ProfileVersion profileVersion, string name);

	Promise<ProfileCollection, Error> UpdateProfile(
		ProfileVersion profileVersion,
		IDictionary<string, string> userSettings);

	Promise<ProfileCollection, Error> UpdateProfile(
		ProfileVersion profileVersion,
		string name,
		IDictionary<string, string> userSettings);

	event Action<ProfileCollection> OnProfilesUpdate;

	event Action<Error> OnCurrentProfileError;
}
}
