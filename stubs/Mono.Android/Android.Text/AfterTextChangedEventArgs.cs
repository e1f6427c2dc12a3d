// Stand-in for Android.Text.AfterTextChangedEventArgs.
using System;

namespace Android.Text
{
    public partial class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }
}
