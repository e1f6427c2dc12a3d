/*
 * Extends text with a hint, an OnReturnAction and an after-change callback that receives the
 * string.
 */
using System;

namespace Cyrodor.UI.Property.Interface
{
    public interface IEditTextProperty : ITextProperty
    {
        string Hint { get; set; }
        Action OnReturnAction { get; set; }

        void SetAfterTextChanged(Action<string> editAction);
    }
}
