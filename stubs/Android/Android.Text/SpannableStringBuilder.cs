// Stand-in of android.text.SpannableStringBuilder (Mono.Android): text built by appending (spans
// are not kept: nothing is drawn).
using System.Text;

namespace Android.Text
{
    public class SpannableStringBuilder : Java.Lang.Object, IEditable
    {
        private readonly StringBuilder _text;

        public SpannableStringBuilder()
        {
            _text = new StringBuilder();
        }

        public SpannableStringBuilder(string text)
        {
            // Null gives an empty builder here; the library's constructor does not accept null.
            _text = new StringBuilder(text ?? string.Empty);
        }

        public IEditable Append(string text)
        {
            _text.Append(text);
            return this;
        }

        public char CharAt(int index)
        {
            return _text[index];
        }

        public int Length()
        {
            return _text.Length;
        }

        public override string ToString()
        {
            return _text.ToString();
        }
    }
}
