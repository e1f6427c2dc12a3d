/*
 * Exposes a SwitchCompat's checked and enabled state. Checked changes go to an optional action,
 * which is subscribed to the native event only while it is non-null.
 */
using System;
using AndroidX.AppCompat.Widget;
using Android.Widget;
using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.UI.Property
{
    public class ToggleImp : DisposablePropertyImp<SwitchCompat>, ITogglePropertyImp
    {
        private Action<bool> onChange;

        public bool Checked
        {
            get => NativeView.Checked;
            // Assigning a different value also raises CheckedChange, so OnChange fires for
            // programmatic changes as well.
            set => NativeView.Checked = value;
        }

        public bool Enabled
        {
            get => NativeView.Enabled;
            set => NativeView.Enabled = value;
        }

        public Action<bool> OnChange
        {
            get => onChange;
            set
            {
                // Removing before adding keeps a single subscription across repeated sets.
                NativeView.CheckedChange -= OnCheckedChange;
                onChange = value;
                if (value != null)
                    NativeView.CheckedChange += OnCheckedChange;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && NativeView != null)
                NativeView.CheckedChange -= OnCheckedChange;
            base.Dispose(disposing);
        }

        private void OnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            onChange?.Invoke(e.IsChecked);
        }
    }
}
