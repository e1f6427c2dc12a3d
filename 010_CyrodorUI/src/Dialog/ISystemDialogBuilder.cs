/*
 * Declares one Build method that takes a SystemDialogBuilder and returns an IDialog.
 */
using System.Drawing;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Dialog
{
    public interface ISystemDialogBuilder
    {
        IDialog Build(SystemDialogBuilder systemDialogBuilder);
    }
}
