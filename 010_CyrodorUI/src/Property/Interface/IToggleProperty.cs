/*
 * A Checked state with an Action<bool> change callback; extends IEnabled.
 */
using System;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    public interface IToggleProperty : IEnabled
    {
        bool Checked { get; set; }
        Action<bool> OnChange { get; set; }
    }
}
