/*
 * Extends IController for split views with a list of sub-controller types, a flag for using split
 * view, a settable split behavior and a callback for when the detail controller changes.
 */
using System;
using System.Collections.Generic;
using Cyrodor.UI.Behavior;

namespace Cyrodor.UI.Controller
{
    public interface ISplitController : IController
    {
        #region Methods
        void OnDetailViewChanged(IController detailView);
        #endregion

        #region Properties
        List<Type> SubControllers { get; }
        bool UseSplitView { get; }
        SplitControllerBehavior SplitControllerBehavior { get; set; }
        #endregion
    }
}
