// Stand-in of android.content.ActivityNotFoundException (Mono.Android): no activity on the phone takes the intent.
namespace Android.Content
{
    public class ActivityNotFoundException : System.Exception
    {
        public ActivityNotFoundException()
        {
        }

        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }
}
