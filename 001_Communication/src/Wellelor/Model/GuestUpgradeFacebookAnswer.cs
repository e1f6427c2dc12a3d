/*
 * Answer holding an account action string and a Session, shaped like the Apple variant.
 */
namespace Communication.Wellelor.Model
{
    public class GuestUpgradeFacebookAnswer : DataModel
    {
        #region Properties

        public string AccountAction { get; set; }

        public Session Session { get; set; }

        #endregion
    }
}
