/*
 * Describes one navigation step: the controller left, the controller entered, and a display time
 * for the one left.
 */
using System;

namespace Cyrodor.UI.Controller
{
    public class OnNavigationEventArgs : EventArgs
    {
        public IController FromController { get; set; }

        public TimeSpan FromControllerDisplayTime { get; set; }

        public IController ToController { get; set; }
    }
}
