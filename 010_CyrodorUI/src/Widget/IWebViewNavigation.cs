/*
 * Web view navigation hooks: a completion callback that takes a string and returns a bool, a
 * loading-state callback, cookie clearing, and a cache-clearing option.
 */
using System;

namespace Cyrodor.UI.Widget
{
    public interface IWebViewNavigation : IDisposable
    {
        bool ClearCacheOnComplete { get; set; }
        Func<string, bool> OnCompleted { get; set; }
        Action<bool> OnPageLoading { get; set; }
        void ClearCookies();
    }
}
