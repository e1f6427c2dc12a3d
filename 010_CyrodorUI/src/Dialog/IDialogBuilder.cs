/*
 * Declares a single parameterless Build method that returns an IDialog.
 */
using System.Drawing;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Dialog
{
    public interface IDialogBuilder
    {
        IDialog Build();
    }
}
