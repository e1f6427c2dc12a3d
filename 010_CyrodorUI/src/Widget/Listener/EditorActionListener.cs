/*
 * Binds one TextView's editor actions, such as the keyboard's action key, to a delegate and lets
 * the binding be undone. Attach first detaches any earlier view, so one instance serves at most
 * one TextView at a time.
 */
using System;

using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using Java.Lang;

using Object = Java.Lang.Object;

namespace Cyrodor.UI.Widget.Listener
{
    public class EditorActionListener : Object, TextView.IOnEditorActionListener
    {
        private Func<TextView, ImeAction, KeyEvent, bool> editorActionDelegate;
        private TextView target;

        public void Attach(TextView targetView, Func<TextView, ImeAction, KeyEvent, bool> editionDelegate)
        {
            Detach();

            this.target = targetView;
            this.editorActionDelegate = editionDelegate;

            this.target.SetOnEditorActionListener(this);
        }

        public void Detach()
        {
            if (target != null)
            {
                target.SetOnEditorActionListener(null);
                editorActionDelegate = null;
                target = null;
            }
        }

        public bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e)
        {
            // The delegate's return value is passed straight back to Android as whether the action
            // was consumed.
            return this.editorActionDelegate(v, actionId, e);
        }
    }
}
