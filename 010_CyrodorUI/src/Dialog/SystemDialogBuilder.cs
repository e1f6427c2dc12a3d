/*
 * Collects the title, message, optional text field, buttons, cancel action and dismissibility for
 * a system dialog through chained setters. Build hands this object to an ISystemDialogBuilder that
 * creates the platform dialog. A test builder set in TestBuilder is used ahead of the injected
 * one, and the injected one is resolved once and then shared by all instances.
 */
using System;
using System.Collections.Generic;
using Cyrodor.UI.Injection;

namespace Cyrodor.UI.Dialog
{
    public class SystemDialogBuilder : IDialogBuilder
    {
        private static ISystemDialogBuilder _builder;
        private static readonly object LOCK_OBJECT = new object();

        /// <summary>
        /// Static, so setting it affects every SystemDialogBuilder until it is set back to null.
        /// </summary>
        public static ISystemDialogBuilder TestBuilder { get; set; }

        public string Message { get; private set; }
        public DialogTextField TextField { get; private set; }
        public string Title { get; private set; }

        public virtual IDialog Build()
        {
            //Manually setting the builder takes precedence over the injected one
            if (TestBuilder != null)
            {
                return TestBuilder.Build(this);
            }

            // Double-checked locking resolves the injected builder at most once. Later Build calls
            // on any instance reuse it without locking.
            if (_builder == null)
            {
                lock (LOCK_OBJECT)
                {
                    if (_builder == null)
                    {
                        _builder = ServiceLocator.GetService<ISystemDialogBuilder>();
                    }
                }
            }

            return _builder.Build(this);
        }

        public SystemDialogBuilder AddButton(DialogButton button)
        {
            Buttons.Add(button);
            return this;
        }

        public SystemDialogBuilder AddButtons(DialogButton[] buttons)
        {
            // List.AddRange throws ArgumentNullException for a null array.
            Buttons.AddRange(buttons);
            return this;
        }

        public SystemDialogBuilder ClearButtons()
        {
            Buttons.Clear();
            return this;
        }

        public SystemDialogBuilder SetDefaultCancelAction(Action action)
        {
            DefaultCancelAction = action;
            return this;
        }

        public SystemDialogBuilder SetIsDismissible(bool isDismissible)
        {
            IsDismissible = isDismissible;
            return this;
        }

        public SystemDialogBuilder SetMessage(string message)
        {
            Message = message;
            return this;
        }

        public SystemDialogBuilder SetTextField(DialogTextField textField)
        {
            TextField = textField;
            return this;
        }

        public SystemDialogBuilder SetTitle(string title)
        {
            Title = title;
            return this;
        }
        
        // class properties
        public List<DialogButton> Buttons { get; } = new List<DialogButton>();
        /// <summary>
        /// Starts as a no-op delegate. It is invoked when the dialog is cancelled and by the
        /// default Cancel button created when no buttons were added.
        /// </summary>
        public Action DefaultCancelAction { get; private set; } = () => { };
        public bool IsDismissible { get; private set; } = true;
    }
}
