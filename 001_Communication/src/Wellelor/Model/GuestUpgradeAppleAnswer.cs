/*
 * Answer holding an account action string and a Session.
 */
namespace Communication.Wellelor.Model
{
    public class GuestUpgradeAppleAnswer : DataModel
    {
        #region Properties

        public string AccountAction { get; set; }

        public Session Session { get; set; }

        #endregion
    }
}
