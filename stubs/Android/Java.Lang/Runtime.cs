// Stand-in of java.lang.Runtime (Mono.Android): the memory figures of this process (the app's heap).
namespace Java.Lang
{
    public class Runtime : Object
    {
        private static readonly Runtime Instance = new Runtime();

        private Runtime()
        {
        }

        public static Runtime GetRuntime() => Instance;

        /// <summary>The most memory the process may use: the GC's limit.</summary>
        public long MaxMemory() => System.GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;

        public long FreeMemory() => System.Math.Max(0, System.GC.GetGCMemoryInfo().HeapSizeBytes - System.GC.GetTotalMemory(false));
    }
}
