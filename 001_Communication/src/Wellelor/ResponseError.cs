namespace Communication.Wellelor
{
using Newtonsoft.Json;
public enum ResponseError
{
	/// <summary>
	/// Errors tied to a response that concern the current profile.
	/// </summary>
	None,
	/// <summary>
	/// The profile is not found or is hidden
	/// </summary>
	CurrentProfileDeleted,
	CurrentProfileReset
}
}
