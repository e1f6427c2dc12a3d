namespace Cyrodor.UI.Device
{
    public interface ISimInfo
    {
        /// <summary>
        /// Name of the carrier of the SIM card.
        /// </summary>
        string SimCarrier { get; }
    }
}
