// Stand-in for Java.Lang.ICharSequence (the widget layer's part: length, characters, enumerable as chars).
namespace Java.Lang
{
    public partial interface ICharSequence : Android.Runtime.IJavaObject, System.Collections.Generic.IEnumerable<char>
    {
        int Length();
        char CharAt(int index);
    }
}
