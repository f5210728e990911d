// Stand-in of java.io.IOException (Mono.Android).
namespace Java.IO
{
    public class IOException : System.IO.IOException
    {
        public IOException(string message) : base(message)
        {
        }
    }
}
