// Stand-in of android.text.Editable (Mono.Android's Android.Text.IEditable): text that can be appended to.
using Java.Lang;

namespace Android.Text
{
    public interface IEditable : ICharSequence
    {
        IEditable Append(string text);
    }
}
