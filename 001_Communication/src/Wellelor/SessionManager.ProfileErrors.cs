using Communication.Wellelor.Model;
using Cyrodor.UI.Utils;

namespace Communication.Wellelor
{
    internal partial class SessionManager
    {
        /// <summary>
        /// A profile request that failed because the current profile was deleted or reset
        /// elsewhere tells the profile-error listeners first; every error then fails the caller.
        /// </summary>
        private void HookProfileErrorPromise<T>(Promise<T, Error> ret, Error error, string from)
        {
            switch (error.ErrorType)
            {
                case ErrorType.CurrentProfileIdWasDeleted:
                case ErrorType.CurrentProfileIdWasReset:
                case ErrorType.UnendingProfileDeleted:
                case ErrorType.UnendingProfileReset:
                    currentProfileHandler(error);
                    break;
            }

            ret.Fail(error);
        }
    }
}
