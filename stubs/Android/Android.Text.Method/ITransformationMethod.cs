// Stand-in of android.text.method.TransformationMethod (Mono.Android): how a text view shows its text.
namespace Android.Text.Method
{
    public interface ITransformationMethod : Android.Runtime.IJavaObject
    {
        string GetTransformation(string source);
    }
}
