/*
 * Turns the settings collected by a SystemDialogBuilder into an AndroidSystemDialog whose content
 * is a ConstraintContainer. It lays out, from top to bottom: an optional title, an optional
 * message, an optional text field, a spacer, a divider and the buttons. One, or three or more,
 * buttons are stacked vertically with separators. Exactly two buttons sit side by side. All rows
 * are tied together by one packed vertical chain built with an SCConstraintSet. Button clicks
 * close the dialog, then pass any text-field input to its completion action, then run the button
 * callback.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Monitor;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface;
using Orientation = Cyrodor.UI.Property.Interface.Orientation;

namespace Cyrodor.UI.Dialog
{
    public class AndroidSystemDialogBuilder : ISystemDialogBuilder
    {
        /// <summary>
        /// Sizes are in the layout units of the Cyrodor elements. BUTTON_HEIGHT is also the height
        /// of the two-button row.
        /// </summary>
        private const int BUTTON_HEIGHT = 50;
        private const int PADDING_SIZE = 30;
        private const int SEPARATOR_SIZE = 1;
        private const int SPACER_SIZE = 15;

        private readonly IActivityMonitor activityMonitor;
        /// <summary>
        /// A single style object is shared by every button this builder creates, across all Build
        /// calls.
        /// </summary>
        private readonly ButtonElementStyle buttonStyle = new ButtonElementStyle { PaddingBottom = 0 };
        private EditTextElement editText;
        /// <summary>
        /// Captured once when the builder is created. A later
        /// AndroidSystemDialogStyle.ResetToDefaultValues replaces the singleton but not this
        /// reference.
        /// </summary>
        private readonly AndroidSystemDialogStyle style = AndroidSystemDialogStyle.Instance;

        public AndroidSystemDialogBuilder(IActivityMonitor activityMonitor)
        {
            this.activityMonitor = activityMonitor ?? throw new ArgumentNullException(nameof(activityMonitor));
        }

        public IDialog Build(SystemDialogBuilder builder)
        {
            var activity = activityMonitor.CurrentActivity;
            // Without a current Activity no dialog can be created, and the caller receives null.
            if (activity == null) return null;

            var dialog = new AndroidSystemDialog(activity, Resource.Style.CustomAlertDialog)
            {
                OnCancel = builder.DefaultCancelAction,
                IsDismissible = builder.IsDismissible
            };
            // Tapping outside the dialog cancels it only when the builder is dismissible.
            dialog.SetCanceledOnTouchOutside(builder.IsDismissible);

            var buttons = builder.Buttons;
            // Buttons are split by style. Cancel buttons are always placed last, whatever their
            // position in the builder's list.
            var nonCancelButtons = buttons.Safe().Where(b => b.Style != DialogButtonStyle.Cancel).ToArray();
            var cancelButtons = buttons.Safe().Where(b => b.Style == DialogButtonStyle.Cancel).ToArray();

            // At most one Cancel button is allowed. Every other button must have visible text.
            if (cancelButtons.Length > 1)
            {
                throw new ArgumentException("List of buttons cannot contain more than 1 buttons with style DialogButtonStyle.Cancel", nameof(buttons));
            }

            if (nonCancelButtons.Any(b => string.IsNullOrWhiteSpace(b.Text)))
            {
                throw new ArgumentException("Cannot have a button with a style other than DialogButtonStyle.Cancel without Text.", nameof(buttons));
            }

            // With no buttons at all, a single Cancel button using DefaultCancelAction is created.
            // From here on there is always at least one button, so buttonViews[0] below always
            // exists.
            if (buttons == null || buttons.Count == 0)
            {
                cancelButtons = new[] { new DialogButton(CyrodorStrings.Cancel, DialogButtonStyle.Cancel, builder.DefaultCancelAction) };
            }

            // This count decides the layout: exactly 2 gives a side-by-side row, and any other
            // count gives a vertical stack.
            var sizeOfButtons = nonCancelButtons.Length + cancelButtons.Length;

            var root = new ConstraintContainer
            {
                BackgroundColor = style.BackgroundColor,
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.Wrap
            };

            // The order of this list is the top-to-bottom order of the chain built near the end.
            var viewsToAdd = new System.Collections.Generic.List<IUIElement>(5);

            if (builder.Title != null)
            {
                var titleView = new TextElement
                {
                    Text = builder.Title,
                    Font = style.TitleFont,
                    TextAlignment = TextAlignment.Center,
                    WidthMode = SizeMode.MatchParent,
                    PaddingTop = PADDING_SIZE,
                    PaddingRight = PADDING_SIZE,
                    PaddingLeft = PADDING_SIZE,
                    TextColor = style.TitleColor
                };

                viewsToAdd.Add(titleView);
            }

            if (builder.Message != null)
            {
                var messageView = new TextElement
                {
                    Text = builder.Message,
                    Font = style.MessageFont,
                    TextAlignment = TextAlignment.Center,
                    WidthMode = SizeMode.MatchParent,
                    PaddingTop = SPACER_SIZE,
                    PaddingRight = PADDING_SIZE,
                    PaddingLeft = PADDING_SIZE,
                    TextColor = style.MessageColor
                };

                viewsToAdd.Add(messageView);
            }

            var textField = builder.TextField;

            if (textField != null)
            {
                // The spacer keeps the field SPACER_SIZE below the message or title. The field is
                // stored in the editText field so MakeButton can capture it.
                viewsToAdd.Add(new UIElement { WidthMode = SizeMode.MatchParent, Height = SPACER_SIZE });

                editText = new EditTextElement
                {
                    BorderColor = style.TextFieldBorderColor,
                    BorderWidth = 1,
                    WidthMode = SizeMode.MatchParent,
                    BackgroundColor = style.TextFieldBackgroundColor,
                    Padding = 5,
                    MarginRight = PADDING_SIZE,
                    MarginLeft = PADDING_SIZE,
                    MaxCharacter = textField.MaxInputLength,
                    Text = textField.DefaultInputValue
                };

                viewsToAdd.Add(editText);
            }

            var spacerView = new UIElement
            {
                WidthMode = SizeMode.MatchParent,
                Height = SPACER_SIZE
            };
            viewsToAdd.Add(spacerView);

            var divider = new UIElement
            {
                WidthMode = SizeMode.MatchParent,
                Height = SEPARATOR_SIZE,
                BackgroundColor = style.SeperatorColor
            };
            viewsToAdd.Add(divider);

            var buttonViews = new System.Collections.Generic.List<IButtonElement>(sizeOfButtons);

            foreach (var button in nonCancelButtons)
            {
                buttonViews.Add(MakeButton(button, builder, root, dialog));
            }

            // After validation cancelButtons holds at most one entry, so FirstOrDefault picks that
            // single Cancel button and appends it last.
            if (cancelButtons.Length != 0)
            {
                buttonViews.Add(MakeButton(cancelButtons.FirstOrDefault(), builder, root, dialog));
            }
            
            // Stacked layout. The first button is made bold, and each later button gets a
            // separator above it. For example, 3 buttons produce button, separator, button,
            // separator, button.
            if (sizeOfButtons != 2)
            {
                var firstButton = buttonViews[0];
                SetPreferred(firstButton);
                viewsToAdd.Add(firstButton);

                for (int i = 1; i < buttonViews.Count; i++)
                {
                    var button = buttonViews[i];
                    viewsToAdd.Add(new UIElement
                    {
                        WidthMode = SizeMode.MatchParent,
                        Height = SEPARATOR_SIZE,
                        BackgroundColor = style.SeperatorColor
                    });
                    viewsToAdd.Add(button);
                }
            }
            else
            {
                foreach (var button in buttonViews)
                {
                    // Each button takes 0.49 of the row width, which leaves room for the 1-wide
                    // centered divider between the two.
                    button.WidthPercent = 0.49f;
                }
                
                var buttonLeft = buttonViews[0];
                var buttonRight = buttonViews[1];

                // Cancel is appended last, so with a Cancel button the left button is the other
                // action and becomes preferred. With two non-cancel buttons the right one is
                // preferred.
                if (cancelButtons.Length != 0)
                {
                    SetPreferred(buttonLeft);
                }
                else
                {
                    SetPreferred(buttonRight);
                }
                buttonLeft.HorizontalLayoutGravity = LayoutGravity.End;
                buttonRight.HorizontalLayoutGravity = LayoutGravity.Start;

                var buttonRoot = new ConstraintContainer
                {
                    Height = BUTTON_HEIGHT,
                    WidthMode = SizeMode.MatchParent
                };

                var dividerVertical = new UIElement
                {
                    HeightMode = SizeMode.MatchParent,
                    Width = 1,
                    BackgroundColor = style.SeperatorColor,
                    HorizontalLayoutGravity = LayoutGravity.Center
                };
                buttonRoot.AddChild(dividerVertical);

                buttonRoot.AddChild(buttonLeft);
                buttonRoot.AddChild(buttonRight);

                viewsToAdd.Add(buttonRoot);
            }

            // All rows are added to root before the chain element, so they exist as children when
            // the constraint set references them.
            foreach (var view in viewsToAdd)
            {
                root.AddChild(view);
            }

            var chain = new ChainElement
            {
                Height = 1,
                ChainSpread = ChainSpread.Packed,
                Orientation = Orientation.Vertical,
                Gravity = Gravity.Center
            };
            root.AddChild(chain);

            // The root must be the dialog's content and notified via AddedToNativeView before the
            // constraint set is cloned from it and applied.
            dialog.SetContentView((View)root.NativeElement);
            root.AddedToNativeView();

            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(root);
            // Chains every row in viewsToAdd order, packed and vertical, with the chain element as
            // its anchor.
            constraintSet.CreateChain(chain, viewsToAdd.ToArray());
            constraintSet.ApplyTo(root);

            // System cancellation, such as back or tapping outside, calls the builder's
            // DefaultCancelAction.
            dialog.SetOnCancelListener(new OnCancelListener(() =>
            {
                builder.DefaultCancelAction.Invoke();
            }));

            return dialog;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the edit text from the most recent Build is held and disposed here.
            if (disposing)
            {
                editText?.Dispose();
                editText = null;
            }
        }

        /// <summary>
        /// The text field's completion action gets the entered text before the button's own
        /// callback runs. Nothing is passed when the dialog had no text field.
        /// </summary>
        private void InputActionWrapper(Action callback, SystemDialogBuilder builder, EditTextElement dialogEditText)
        {
            if (dialogEditText != null)
            {
                builder.TextField?.ActionOnCompletion?.Invoke(dialogEditText.Text);
            }

            callback?.Invoke();
        }

        private ButtonElement MakeButton(DialogButton button, SystemDialogBuilder builder, UIElement container, IDialog dialog)
        {
            // Copies the current field into a local so the click handler keeps the EditTextElement
            // that existed when this button was made.
            var dialogEditText = editText;
            var buttonView = new ButtonElement(buttonStyle)
            {
                Height = BUTTON_HEIGHT,
                WidthMode = SizeMode.MatchParent,
                Text = button.Text,
                Font = style.ButtonFont,
                VerticalLayoutGravity = LayoutGravity.Center,
                LineBreak = LineBreak.End,
                AdjustFontSizeToWidth = true
            };

            buttonView.SetTextColorForState(
                button.Style == DialogButtonStyle.Destructive ? style.DestructiveButtonColor : style.NormalButtonColor,
                ControlElementState.Normal);
            // A click closes the dialog first, which also runs the dismiss callback stored in
            // AndroidSystemDialog. Non-cancel buttons then report the input and run their
            // callback, Cancel runs only its callback, and finally the root container is disposed.
            buttonView.SetClickAction(() =>
            {
                dialog.Close();
                if (button.Style != DialogButtonStyle.Cancel)
                {
                    InputActionWrapper(button.Callback, builder, dialogEditText);
                }
                else
                {
                    button.Callback?.Invoke();
                }

                //Remove the UIElement we are using atm
                container?.Dispose();

            }, true);

            return buttonView;
        }

        private void SetPreferred(IButtonElement button)
        {
            // Only system fonts are switched to bold at the same size. A custom font is left
            // unchanged.
            if (button.Font.IsSystemFont)
            {
                button.Font = Font.MakeSystemFont(FontType.Bold, button.Font.FontSize);
            }
        }

        private class OnCancelListener : Java.Lang.Object, IDialogInterfaceOnCancelListener
        {
            private readonly Action action;

            public OnCancelListener(Action cancelAction)
            {
                action = cancelAction;
            }

            public void OnCancel(IDialogInterface dialog)
            {
                action?.Invoke();
            }
        }
    }
}
