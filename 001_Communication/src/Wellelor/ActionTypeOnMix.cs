namespace Communication.Wellelor
{
	/// <summary>
	/// The different actions that we can have on a mix
	/// </summary>
	public enum ActionTypeOnMix
    {
		/// <summary>
		/// Adding a channel to the existing mix
		/// </summary>
		AddToMix = 0,
		/// <summary>
		/// Removing a channel from the mix
		/// </summary>
		RemoveFromMix = 1,
		/// <summary>
		/// Renaming the mix
		/// </summary>
		RenameMix = 2,
		/// <summary>
		/// Editing the content of the mix
		/// </summary>
		EditChannels = 3,
		/// <summary>
		/// Creation of mix
		/// </summary>
		CreateMix = 4,
		/// <summary>
		/// Reaching the limits for the number of channels in a mix - more than 25
		/// </summary>
		ReachMixLimit = 5,
		/// <summary>
		/// Removing all channels from the mix
		/// </summary>
		RemoveAllFromMix = 6,
	}
}
