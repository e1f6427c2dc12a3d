namespace Cyrodor.UI.Email
{
    /// <summary>
    /// Platform service that hands email data to the device.
    /// </summary>
    public interface IEmailSender
    {
        /// <summary>
        /// Sends the specified email data.
        /// </summary>
        /// <param name="emailDataBuilder">The email data.</param>
        void Send(EmailDataBuilder emailDataBuilder);
    }
}
