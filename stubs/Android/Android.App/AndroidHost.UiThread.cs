// Stand-in of the Android OS (no Mono.Android counterpart): the phone's one UI thread and its clock, as the Device
// stand-in reaches them.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.OS;

namespace Android.App
{
    public static partial class AndroidHost
    {
        /// <summary>Answers the Geocoder's reverse look-ups (address lines per place), or null when the phone has no geocoder.</summary>
        public static Func<double, double, IEnumerable<IEnumerable<string>>> ReverseGeocoder { get; set; }

        /// <summary>Raised for each exception that escapes the app on the UI thread.</summary>
        public static event Action<Exception> Crashed;

        public static bool IsUiThread => Looper.MainLooper != null && Looper.MainLooper.IsCurrentThread;

        private static void StartUiThread()
        {
            Looper.StartMainLooper();
        }

        internal static void OnUncaughtException(Exception exception)
        {
            var handlers = Crashed;
            if (handlers == null)
            {
                Console.Error.WriteLine("FATAL EXCEPTION: main\n" + exception);
            }
            else
            {
                handlers(exception);
            }
        }

        /// <summary>Queues work for the UI thread (what Handler.Post does).</summary>
        public static void Post(Action action, long delayMillis = 0)
        {
            (Looper.MainLooper ?? throw new InvalidOperationException("The phone is not booted")).Post(action, delayMillis);
        }

        /// <summary>Runs the action on the UI thread and waits for it; its exception comes back to the caller.</summary>
        public static void RunOnUiThread(Action action)
        {
            RunOnUiThread<object>(() =>
            {
                action();
                return null;
            });
        }

        /// <summary>Runs the function on the UI thread and waits for its result.</summary>
        public static T RunOnUiThread<T>(Func<T> function)
        {
            if (IsUiThread)
            {
                return function();
            }
            T result = default(T);
            ExceptionDispatchInfo failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try
                    {
                        result = function();
                    }
                    catch (Exception exception)
                    {
                        failure = ExceptionDispatchInfo.Capture(exception);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
            failure?.Throw();
            return result;
        }

        /// <summary>Waits until the UI thread has nothing to run now; false if it was still busy at the timeout.</summary>
        public static bool WaitForIdle(int timeoutMillis = 10000)
        {
            return Looper.MainLooper == null || Looper.MainLooper.WaitForIdle(timeoutMillis);
        }

        /// <summary>Moves the phone's clock on: alarms and delayed posts that come due run.</summary>
        public static void AdvanceClock(long millis)
        {
            SystemClock.Advance(millis);
            Looper.MainLooper?.Wake();
            WakeAlarms();
        }
    }
}
