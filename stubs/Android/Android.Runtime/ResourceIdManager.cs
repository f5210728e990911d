// Stand-in of Mono.Android's ResourceIdManager: on Android it renumbers library resource ids at start.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        // The stand-in keeps every library's ids as compiled; there is nothing to renumber.
        public static void UpdateIdValues()
        {
        }
    }
}
