/*
 * Describes the optional text input of a system dialog: the callback that gets the entered text,
 * the prefilled value and the maximum length given to the edit field.
 */
using System;
namespace Cyrodor.UI.Dialog
{
    public class DialogTextField
    {
        public Action<string> ActionOnCompletion { get; set; }
        public string DefaultInputValue { get; set; } = string.Empty;
        public int MaxInputLength { get; set; } = 32;

        public DialogTextField(Action<string> actionOnCompletion)
        {
            ActionOnCompletion = actionOnCompletion;
        }
    }
}
