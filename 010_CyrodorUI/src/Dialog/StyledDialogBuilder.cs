/*
 * Assembles a styled CustomDialog from an optional icon, image, title, message, text input,
 * buttons and background, and stacks them top to bottom with an SCConstraintSet. When TestBuilder
 * is set, Build hands off to it. Otherwise Build creates the dialog, applies the background
 * (falling back to the style's default), adds the dismiss image, a top spacer, the content, the
 * buttons and a bottom spacer, and then chains their constraints and applies them. The dialog, the
 * text input and the background image are kept in fields that the click handlers read at tap time.
 * The new overloads return this so chaining keeps the StyledDialogBuilder type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cyrodor.UI.Extension;
using Cyrodor.UI.Monitor;
using Cyrodor.UI.Widget;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Dialog
{
    public class StyledDialogBuilder : SystemDialogBuilder
    {
        public IUIElement CustomIcon { get; private set; }

        public Image Image { get; private set; }

        public StyledDialogBackground Background { get; private set; }

        private static StyledDialogStyle _defaultStyle;
        public static StyledDialogStyle DefaultStyle
        {
            get
            {
                // Builders created while TestBuilder is set get a null style, and Build delegates
                // to TestBuilder before reading any style.
                if (TestBuilder != null)
                {
                    return null;
                }

                return _defaultStyle;
            }
            set
            {
                _defaultStyle = value;
            }
        }

        /// <summary>
        /// Vertical gap between stacked elements, which is also subtracted from the style's bottom
        /// padding to size the bottom spacer.
        /// </summary>
        private const int SPACER_SIZE = 15;

        /// <summary>
        /// Fixed at construction; the default constructor reads DefaultStyle at that moment, so
        /// later changes to DefaultStyle don't affect an existing builder.
        /// </summary>
        private readonly StyledDialogStyle dialogStyle;

        /// <summary>
        /// Set by ApplyBackground only when the background has an image; while it is null,
        /// AdjustBackgroundImage does nothing.
        /// </summary>
        private ImageElement backgroundImage;

        /// <summary>
        /// Replaced on every Build; the button and dismiss click handlers read this field when
        /// tapped, not when built.
        /// </summary>
        private CustomDialog dialog;

        /// <summary>
        /// Assigned only when a TextField was set, and read by InputActionWrapper to pass on the
        /// typed text.
        /// </summary>
        private EditTextElement editText;

        public StyledDialogBuilder()
        {
            dialogStyle = DefaultStyle;
        }

        public StyledDialogBuilder(StyledDialogStyle style)
        {
            dialogStyle = style;
        }

        public new StyledDialogBuilder AddButton(DialogButton button)
        {
            base.AddButton(button);
            return this;
        }

        public new StyledDialogBuilder AddButtons(DialogButton[] buttons)
        {
            base.AddButtons(buttons);
            return this;
        }

        public override IDialog Build()
        {
            if (TestBuilder != null)
            {
                return TestBuilder.Build(this);
            }

            // PaddingBottom is zeroed on the instance because the bottom spacer reproduces the
            // style's bottom padding inside the constraint chain.
            dialog = new CustomDialog(dialogStyle.DialogStyle)
            {
                IsDismissible = IsDismissible,
                OnCancel = DefaultCancelAction,
                PaddingBottom = 0,
            };

            // The no-op click action belongs to the dialog itself; tap-to-dismiss is handled by
            // CustomDialog's shared container.
            dialog.SetClickAction(() => { }, true);

            // ApplyBackground returns false only when it set nothing, and therefore added no
            // image, so the fallback can't add a second background image; the fallback's own
            // result is ignored.
            if (!ApplyBackground(Background))
            {
                Background = dialogStyle.DefaultBackground;
                ApplyBackground(Background);
            }

            // Null unless the dialog is dismissible and the style supplies a dismiss image; when
            // present it is added as a child ahead of the top spacer.
            var dismissImage = CreateDismissImage();

            var elements = new List<IUIElement>();

            // Add in the top spacer
            var topSpacer = new UIElement { Height = 10, Width = 1 };
            // The top spacer is added directly and kept out of elements, so it is never centred
            // and serves as the anchor the chain starts from.
            dialog.AddChild(topSpacer);

            // Add the elements
            if (CustomIcon != null)
            {
                elements.Add(CustomIcon);
            }

            if (Image != null)
            {
                var imageElement = new ImageElement(dialogStyle.ImageStyle)
                {
                    Image = Image,
                    ContentMode = ContentMode.AspectFit
                };

                elements.Add(imageElement);
            }

            if (Title != null)
            {
                var titleTextElement = new TextElement(dialogStyle.TitleStyle) { Text = Title };

                elements.Add(titleTextElement);
            }

            if (Message != null)
            {
                var messageElement = new TextElement(dialogStyle.MessageStyle) { Text = Message };

                elements.Add(messageElement);
            }

            if (TextField != null)
            {
                editText = new EditTextElement(dialogStyle.TextInputStyle)
                {
                    MaxCharacter = TextField.MaxInputLength,
                    Text = TextField.DefaultInputValue
                };

                elements.Add(editText);
            }

            // Non-cancel buttons keep their given order and the single cancel button comes last,
            // so it always sits at the bottom.
            var buttonElements = CreateButtons();

            elements.AddRange(buttonElements);

            // Add in the bottom spacer
            var bottomSpacer = new UIElement
            {
                Height = dialogStyle.DialogStyle.PaddingBottom == 0 ? 1 : dialogStyle.DialogStyle.PaddingBottom - SPACER_SIZE,
                Width = 1
            };
            // The chain already places SPACER_SIZE above this spacer, so its height covers only
            // the rest of the padding: with PaddingBottom 25 the spacer is 10 high and the gap
            // below the last button totals 25, while PaddingBottom 0 gives a 1-high spacer.
            elements.Add(bottomSpacer);

            // All children are added before the constraint set is cloned from the dialog and the
            // constraints refer to them.
            elements.ForEach(element =>
            {
                dialog.AddChild(element);
            });

            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(dialog);

            // A null target is used for the dialog's own edge, just as the dismiss image is pinned
            // to the right edge below.
            constraintSet.Connect(topSpacer, ConstraintSide.Top, null, ConstraintSide.Top, 0);
            IUIElement lastElement = topSpacer;

            // When present, the dismiss image sits right-aligned under the top spacer and becomes
            // the link the content hangs from, so the first element starts SPACER_SIZE below it.
            if (dismissImage != null)
            {
                constraintSet.Connect(dismissImage, ConstraintSide.Top, topSpacer, ConstraintSide.Bottom, 0);
                constraintSet.Connect(dismissImage, ConstraintSide.Right, null, ConstraintSide.Right, 10);
                lastElement = dismissImage;
            }

            // Each element, the bottom spacer included, is centred horizontally and its top is
            // placed SPACER_SIZE below the previous element's bottom.
            foreach (var element in elements)
            {
                constraintSet.CenterHorizontally(element);
                constraintSet.Connect(element, ConstraintSide.Top, lastElement, ConstraintSide.Bottom, SPACER_SIZE);

                lastElement = element;
            }

            // CreateButtons always returns at least one button, so index 0 exists.
            AdjustBackgroundImage(constraintSet, topSpacer, bottomSpacer, buttonElements[0]);

            // The constraints take effect only here, after every connection has been made.
            constraintSet.ApplyTo(dialog);

            return dialog;
        }

        public new StyledDialogBuilder ClearButtons()
        {
            base.ClearButtons();
            return this;
        }

        public StyledDialogBuilder SetBackground(StyledDialogBackground background)
        {
            Background = background;
            return this;
        }

        public StyledDialogBuilder SetCustomIcon(IUIElement customIcon)
        {
            CustomIcon = customIcon;
            return this;
        }

        public new StyledDialogBuilder SetDefaultCancelAction(Action action)
        {
            base.SetDefaultCancelAction(action);
            return this;
        }

        public StyledDialogBuilder SetImage(Image image)
        {
            Image = image;
            return this;
        }

        public new StyledDialogBuilder SetIsDismissible(bool isDismissible)
        {
            base.SetIsDismissible(isDismissible);
            return this;
        }

        public new StyledDialogBuilder SetMessage(string message)
        {
            base.SetMessage(message);
            return this;
        }

        public new StyledDialogBuilder SetTextField(DialogTextField textField)
        {
            base.SetTextField(textField);
            return this;
        }


        public new StyledDialogBuilder SetTitle(string title)
        {
            base.SetTitle(title);
            return this;
        }

        /// <summary>
        /// Sets the background image's vertical constraints. For a wrap-height dialog the image
        /// spans from the top spacer to the bottom spacer, and otherwise it spans the dialog's own
        /// top and bottom edges, inset by the border width in both cases. With AboveButtons the
        /// bottom ends at the first button's top instead.
        /// </summary>
        private void AdjustBackgroundImage(SCConstraintSet constraintSet, IUIElement topItem, IUIElement bottomItem, IButtonElement firstButton)
        {
            if (backgroundImage != null)
            {
                var includeButtonsInImage = Background.ImageType == DialogBackgroundImageType.AboveButtons;

                constraintSet.ConstrainHeight(backgroundImage, -1);

                if (dialog.HeightMode == SizeMode.Wrap)
                {
                    constraintSet.Connect(backgroundImage, ConstraintSide.Top, topItem, ConstraintSide.Top, dialogStyle.DialogStyle.BorderWidth);

                    if (includeButtonsInImage)
                    {
                        constraintSet.Connect(backgroundImage, ConstraintSide.Bottom, firstButton, ConstraintSide.Top, 0);
                    }
                    else
                    {
                        constraintSet.Connect(backgroundImage, ConstraintSide.Bottom, bottomItem, ConstraintSide.Bottom, dialogStyle.DialogStyle.BorderWidth);
                    }
                }
                else
                {
                    constraintSet.Connect(backgroundImage, ConstraintSide.Top, null, ConstraintSide.Top, dialogStyle.DialogStyle.BorderWidth);

                    if (includeButtonsInImage)
                    {
                        constraintSet.Connect(backgroundImage, ConstraintSide.Bottom, firstButton, ConstraintSide.Top, 0);
                    }
                    else
                    {
                        constraintSet.Connect(backgroundImage, ConstraintSide.Bottom, null, ConstraintSide.Bottom, dialogStyle.DialogStyle.BorderWidth);
                    }
                }
            }
        }

        private bool ApplyBackground(StyledDialogBackground background)
        {
            // Reports whether a gradient, colour or image was set, and Build uses that to decide
            // whether to fall back to the default background.
            bool changed = false;

            if (background?.Gradient != null)
            {
                dialog.GradientInfo = background.Gradient;
                changed = true;
            }
            else if (background?.Color != null)
            {
                dialog.BackgroundColor = background.Color;
                changed = true;
            }

            if (background?.Image != null)
            {
                // remove the bottom corners from the image to avoid a cutting off at the corners.
                var includeButtonsInImage = background.ImageType == DialogBackgroundImageType.AboveButtons;

                var imageCorners = dialogStyle.DialogStyle.CornersWithRadius;
                var adjustedImageCorners = imageCorners;

                // Each bottom corner is subtracted only when the style's set contains it, so no
                // flag is removed that wasn't set; the adjusted set is used only with
                // AboveButtons.
                adjustedImageCorners -= imageCorners.HasFlag(Corners.BottomLeft) ? 4 : 0;
                adjustedImageCorners -= imageCorners.HasFlag(Corners.BottomRight) ? 8 : 0;

                // The image stretches to the dialog's width minus the border on each side, and its
                // height comes from the constraints set in AdjustBackgroundImage.
                backgroundImage = new ImageElement
                {
                    WidthMode = SizeMode.MatchParent,
                    HeightMode = SizeMode.None,
                    ContentMode = ContentMode.Fill,
                    CornerRadius = dialogStyle.DialogStyle.CornerRadius,
                    CornersWithRadius = includeButtonsInImage ? adjustedImageCorners : imageCorners,
                    Image = background.Image,
                    Opacity = background.ImageOpacity,
                    MarginLeft = dialogStyle.DialogStyle.BorderWidth,
                    MarginRight = dialogStyle.DialogStyle.BorderWidth
                };

                // Runs before Build adds any other child, since ApplyBackground is the first thing
                // to add children.
                dialog.AddChild(backgroundImage);

                changed = true;
            }

            return changed;
        }

        /// <summary>
        /// Validates and orders the buttons. More than one Cancel-style button throws, and so does
        /// a non-cancel button whose text is null, empty or whitespace, while a cancel button may
        /// have no text. When no buttons were given, a Cancel button with the default cancel action
        /// is made, so the list is never empty.
        /// </summary>
        private List<IButtonElement> CreateButtons()
        {
            var buttons = Buttons.Safe().Where(b => b.Style != DialogButtonStyle.Cancel).ToArray();
            var cancelButtons = Buttons.Safe().Where(b => b.Style == DialogButtonStyle.Cancel).ToArray();

            if (cancelButtons.Length > 1)
            {
                throw new ArgumentException("List of buttons cannot contain more than 1 buttons with style DialogButtonStyle.Cancel", nameof(Buttons));
            }

            if (buttons.Any(b => string.IsNullOrWhiteSpace(b.Text)))
            {
                throw new ArgumentException("Cannot have a button with a style other than DialogButtonStyle.Cancel without Text.", nameof(Buttons));
            }

            if (Buttons == null || Buttons.Count == 0)
            {
                cancelButtons = new[] { new DialogButton(CyrodorStrings.Cancel, DialogButtonStyle.Cancel, DefaultCancelAction) };
            }

            var buttonElements = new List<IButtonElement>(buttons.Length + cancelButtons.Length);
            buttonElements.AddRange(buttons.Select(button => MakeButton(dialogStyle, button)));

            if (cancelButtons.Length > 0)
            {
                // At most one cancel button remains after validation, so FirstOrDefault picks it.
                buttonElements.Add(MakeButton(dialogStyle, cancelButtons.FirstOrDefault()));
            }

            return buttonElements;
        }

        private IImageElement CreateDismissImage()
        {
            ImageElement dismissImageView = null;
            if (IsDismissible && dialogStyle.DismissImage != null)
            {
                dismissImageView = new ImageElement(dialogStyle.DismissImageStyle)
                {
                    Image = dialogStyle.DismissImage,
                    ContentMode = ContentMode.AspectFill
                };

                // The dialog closes first and OnCancel runs afterwards, the same order as a tap on
                // CustomDialog's shared container.
                dismissImageView.SetClickAction(() =>
                {
                    dialog.Close();
                    dialog.OnCancel?.Invoke();
                }, true);

                dialog.AddChild(dismissImageView);
            }

            return dismissImageView;
        }

        /// <summary>
        /// Wrapper to trigger the user's action and pass in the input text if it exists.
        /// </summary>
        /// <param name="callback">User's requested action.</param>
        private void InputActionWrapper(Action callback)
        {
            // editText exists only when the dialog had a text field, so ActionOnCompletion
            // receives the typed text before the button's own callback runs.
            if (editText != null)
            {
                TextField?.ActionOnCompletion?.Invoke(editText.Text);
            }

            callback?.Invoke();
        }

        /// <summary>
        /// Helper function to configure the dialog button by appropriate function.
        /// </summary>
        /// <param name="style">Style specified by the user that decides which type of style gets applied to the button.</param>
        private ButtonElement MakeButton(StyledDialogStyle style, DialogButton button)
        {
            ButtonElementStyle buttonStyle;
            // Normal and Cancel share the normal button style, and any other enum value throws
            // ArgumentOutOfRangeException.
            switch (button.Style)
            {
                case DialogButtonStyle.Normal:
                case DialogButtonStyle.Cancel:
                    buttonStyle = style.NormalButtonStyle;
                    break;
                case DialogButtonStyle.Destructive:
                    buttonStyle = style.DestructiveButtonStyle;
                    break;
                case DialogButtonStyle.Important:
                    buttonStyle = style.ImportantButtonStyle;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            var actualButton = new ButtonElement(buttonStyle)
            {
                Text = button.Text
            };

            // Closing first runs the dialog's dismiss callback before the button's callback. Only
            // non-cancel buttons go through InputActionWrapper, so cancelling never reports the
            // typed text, and the dialog is disposed last.
            actualButton.SetClickAction(() =>
            {
                dialog?.Close();

                if (button.Style != DialogButtonStyle.Cancel)
                {
                    InputActionWrapper(button.Callback);
                }
                else
                {
                    button.Callback?.Invoke();
                }

                dialog?.Dispose();
            }, true);

            return actualButton;
        }
    }
}
