// Stand-in of android.text.method.PasswordTransformationMethod (Mono.Android): shows a text as dots.
namespace Android.Text.Method
{
    public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
    {
        public string GetTransformation(string source)
        {
            return new string('\u2022', source?.Length ?? 0);
        }
    }
}
