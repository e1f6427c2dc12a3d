// Stand-in for Android.Text.SpannableStringBuilder: the text and its spans (span, start, end).
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Android.Text
{
    public partial class SpannableStringBuilder : Java.Lang.Object, IEditable
    {
        private readonly StringBuilder text = new StringBuilder();

        public SpannableStringBuilder() { }
        public SpannableStringBuilder(Java.Lang.ICharSequence text) { this.text.Append(text?.ToString()); }
        public SpannableStringBuilder(string text) { this.text.Append(text); }

        public List<(Java.Lang.Object Span, int Start, int End)> Spans { get; } = new List<(Java.Lang.Object, int, int)>();

        public IEditable Append(string text)
        {
            this.text.Append(text);
            return this;
        }

        public IEditable Append(Java.Lang.ICharSequence text) => Append(text?.ToString());

        public IEditable Insert(int where, string text)
        {
            this.text.Insert(where, text);
            return this;
        }

        /// <summary>
        /// Spans are not shifted or dropped when text is inserted or deleted, as Android would do.
        /// </summary>
        public IEditable Delete(int st, int en)
        {
            text.Remove(st, en - st);
            return this;
        }

        /// <summary>
        /// Flags are ignored, and a span set again is added a second time, whereas Android moves a
        /// span that is already attached.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => Spans.Add((what, start, end));

        public int Length() => text.Length;
        public char CharAt(int index) => text[index];
        public override string ToString() => text.ToString();
        public IEnumerator<char> GetEnumerator() => text.ToString().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
