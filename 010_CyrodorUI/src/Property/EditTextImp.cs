/*
 * Exposes an EditText's hint and text and forwards two callbacks. One is a text-changed action
 * that receives the current text after each edit; the other is a return action fired by editor IME
 * actions. The latest action passed to SetAfterTextChanged replaces the previous one.
 */
using Android.Text;
using Cyrodor.UI.Property.Interface.Implementor;
using Android.Widget;
using Java.Lang;
using Android.Runtime;
using Android.Views.InputMethods;
using Android.Views;
using System;

namespace Cyrodor.UI.Property
{
    public class EditTextImp : DisposablePropertyImp<EditText>, IEditTextPropertyImp
    {

        #region Constructor
        public EditTextImp() : base() { }

        #endregion
        #region IEditTextPropertyImp

        private Action<string> action;
        private Action onReturnAction;

        public int TextWidth { get; }

        public string Hint
        {
            get => NativeView.Hint;
            set { NativeView.Hint = value; }
        }

        public Action OnReturnAction
        {
            get => onReturnAction;
            set
            {
                onReturnAction = value;
                // A listener is installed only for a non-null action, and each such set replaces
                // the editor's listener with a new one holding that action.
                if (onReturnAction != null)
                {
                    NativeView.SetOnEditorActionListener(new EditTextListener { OnReturn = onReturnAction });
                }
            }
        }

        public string Text
        {
            get => NativeView.Text;
            set { NativeView.Text = value; }
        }

        public void SetAfterTextChanged(Action<string> editAction)
        {
            InitAfterTextChanged();
            action = editAction;
        }

        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // With the action dropped, a text change that arrives later invokes nothing.
                action = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void InitAfterTextChanged()
        {
            // Unsubscribing before subscribing keeps exactly one handler attached, so repeated
            // calls never fire the action twice per edit.
            NativeView.AfterTextChanged -= OnAfterTextChanged;
            NativeView.AfterTextChanged += OnAfterTextChanged;
        }
        private void OnAfterTextChanged(object sender, AfterTextChangedEventArgs args)
        {
            action?.Invoke(Text);
        }

        private class EditTextListener : Java.Lang.Object, TextView.IOnEditorActionListener
        {
            public Action OnReturn { private get; set; }

            public bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e)
            {
                // Done, Go, Next, Search and Send all count as return. Returning false leaves the
                // event unconsumed, so the editor's default handling still runs.
                if (actionId == ImeAction.Done || actionId == ImeAction.Go || actionId == ImeAction.Next || actionId == ImeAction.Search || actionId == ImeAction.Send)
                {
                    OnReturn?.Invoke();
                }
                return false;
            }
        }

        #endregion
    }
}
