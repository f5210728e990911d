// Stand-in of android.os.SystemClock (Mono.Android): the phone's clock, real time since boot plus what the Device
// has advanced it by.
using System.Diagnostics;

namespace Android.OS
{
    public static class SystemClock
    {
        private static readonly Stopwatch SinceBoot = Stopwatch.StartNew();
        private static long _advanced;

        public static long ElapsedRealtime()
        {
            return SinceBoot.ElapsedMilliseconds + System.Threading.Interlocked.Read(ref _advanced);
        }

        /// <summary>Wall-clock time of the phone in ms since 1970, moved along with the advanced clock.</summary>
        internal static long CurrentTimeMillis()
        {
            return System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + System.Threading.Interlocked.Read(ref _advanced);
        }

        /// <summary>Moves the clock on, as if that much time had passed.</summary>
        internal static void Advance(long millis)
        {
            System.Threading.Interlocked.Add(ref _advanced, millis);
        }
    }
}
