/*
 * Shares a URL string; OnShareDone is an Action<string> event.
 */
using System;

namespace Cyrodor.UI.Sharing
{
    public interface IShareManager
    {
        event Action<string> OnShareDone;
        void ShareUrl(string url);
    }
}
