// Stand-in of java.lang.Long's managed peer (Mono.Android): a boxed long (what a long becomes as a Java.Lang.Object,
// e.g. a view's Tag).
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Long", DoNotGenerateAcw = true)]
    public sealed class Long : Object
    {
        private readonly long _value;

        public Long(long value)
        {
            _value = value;
        }

        public override string ToString() => _value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
