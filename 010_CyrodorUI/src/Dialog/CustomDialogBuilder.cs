/*
 * Builds a plain CustomDialog that fills its parent and holds optional content, copying the
 * dismissible flag that was set through the fluent setters.
 */
using Cyrodor.UI.Widget;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Dialog
{
    public class CustomDialogBuilder : IDialogBuilder
    {
        public bool IsDismissible { get; private set; } = true;

        private IUIElement content;

        public IDialog Build()
        {
            var dialog = new CustomDialog
            {
                IsDismissible = IsDismissible,
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent
            };

            // The dialog gets a no-op click action of its own, while the dismiss-on-tap handler
            // lives on CustomDialog's shared container.
            dialog.SetClickAction(() => { }, true);

            // Without content the dialog is built empty.
            if (content != null)
            {
                dialog.AddChild(content);
            }

            return dialog;
        }

        public CustomDialogBuilder SetContent(IUIElement element)
        {
            content = element;
            return this;
        }

        public CustomDialogBuilder SetIsDismissible(bool isDismissible)
        {
            IsDismissible = isDismissible;
            return this;
        }
    }
}
