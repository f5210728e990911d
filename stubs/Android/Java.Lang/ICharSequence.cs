// Stand-in of java.lang.CharSequence (Mono.Android's Java.Lang.ICharSequence): text that a view or dialog takes
// in its "Formatted" form (e.g. a SpannableStringBuilder).
using Android.Runtime;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject
    {
        char CharAt(int index);

        int Length();

        string ToString();
    }
}
