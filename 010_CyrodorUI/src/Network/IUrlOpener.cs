/*
 * Declares URL opening, with an optional failure callback, plus store opening and intent parsing.
 */
using System;

namespace Cyrodor.UI.Network
{
    public interface IUrlOpener
    {
        void OpenUrl(string url);
        void OpenUrl(string url, Action onFailAction);
        void OpenStore(string appIdentifier);
        bool ParseIntent(string url);
    }
}
