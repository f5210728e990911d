// Part of the Android stand-in (Mono.Android's JavaObject wrapping): a managed value handed out where
// Java would hand out a java.lang.Object (an ArrayAdapter's item): a string as a java.lang.String,
// any other value wrapped, its text being the value's text.
namespace Android.Widget
{
    internal sealed class JavaValue : Java.Lang.Object
    {
        private JavaValue(object value)
        {
            Value = value;
        }

        public object Value { get; }

        public static Java.Lang.Object From(object value)
        {
            return value == null ? null : value is string text ? (Java.Lang.Object)text : value as Java.Lang.Object ?? new JavaValue(value);
        }

        public override string ToString()
        {
            return System.Convert.ToString(Value);
        }
    }
}
