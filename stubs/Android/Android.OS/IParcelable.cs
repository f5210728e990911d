// Stand-in of android.os.Parcelable (Mono.Android): a value that can travel in an Intent or Bundle.
namespace Android.OS
{
    public interface IParcelable
    {
    }
}
