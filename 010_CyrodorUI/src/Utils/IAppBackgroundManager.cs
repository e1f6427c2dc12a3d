/*
 * A background state flag plus an EventHandler<bool> change event.
 */
using System;

namespace Cyrodor.UI.Utils
{
    public interface IAppBackgroundManager
    {
        bool IsInBackground { get; }
        event EventHandler<bool> IsInBackgroundChanged;
    }
}
