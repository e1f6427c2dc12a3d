/*
 * Restore outcome passed to listeners: a completion type and an optional message, which stays null
 * when the one-argument constructor is used.
 */
using System;

namespace Cyrodor.Payment
{
    public class RestoreSubscriptionArgs : EventArgs
    {
        public string Message { get; }

        public RestoreCompletedType RestoreType { get; }
        public RestoreSubscriptionArgs(RestoreCompletedType type, string message)
        {
            Message = message;
            RestoreType = type;
        }

        public RestoreSubscriptionArgs(RestoreCompletedType type)
        {
            RestoreType = type;
        }
    }
}
