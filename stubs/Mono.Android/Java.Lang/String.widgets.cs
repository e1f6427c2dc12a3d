// Stand-in for Java.Lang.String (the widget layer's part: a char sequence over a .NET string).
using System.Collections;
using System.Collections.Generic;

namespace Java.Lang
{
    public sealed partial class String : Object, ICharSequence
    {
        private readonly string value;

        public String(string value) { this.value = value ?? string.Empty; }

        public int Length() => value.Length;
        public char CharAt(int index) => value[index];
        public override string ToString() => value;
        public IEnumerator<char> GetEnumerator() => value.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
