/*
 * Forwards detail-page requests to the SplitPageBehavior assigned to it. That property must be set
 * before SetDetailPage is called.
 */
using Cyrodor.UI.Behavior;
using Cyrodor.UI.Controller;

namespace Cyrodor.UI.Widget
{
    public class CyrodorUISplitViewController
    {
        public SplitControllerBehavior SplitPageBehavior { get; set; }

        public void SetDetailPage(IController detailPage, bool animated) => SplitPageBehavior.SetDetailPage(detailPage, animated);
    }
}
