// Stand-in of android.os.Looper (Mono.Android): the UI thread's message loop. One thread runs the posted actions in
// order of their due time on the phone's clock (SystemClock.ElapsedRealtime).
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper : Java.Lang.Object
    {
        private static Looper _mainLooper;

        private readonly object _sync = new object();
        private readonly SortedSet<(long Due, long Sequence, Action Action)> _queue =
            new SortedSet<(long, long, Action)>(Comparer<(long Due, long Sequence, Action Action)>.Create(
                (a, b) => a.Due != b.Due ? a.Due.CompareTo(b.Due) : a.Sequence.CompareTo(b.Sequence)));
        private long _sequence;
        private bool _running;
        private bool _quit;

        private Looper(string name)
        {
            Thread = new Thread(Loop) { IsBackground = true, Name = name };
        }

        /// <summary>The UI thread's looper; started by the host at boot.</summary>
        public static Looper MainLooper => _mainLooper;

        public Thread Thread { get; }

        internal static Looper StartMainLooper()
        {
            _mainLooper?.Quit();
            _mainLooper = new Looper("main");
            _mainLooper.Thread.Start();
            return _mainLooper;
        }

        internal bool IsCurrentThread => Thread == System.Threading.Thread.CurrentThread;

        internal void Post(Action action, long delayMillis = 0)
        {
            lock (_sync)
            {
                // Due times use ElapsedRealtime here, while Android's handlers schedule on
                // SystemClock.uptimeMillis, which stops during deep sleep.
                _queue.Add((SystemClock.ElapsedRealtime() + Math.Max(0, delayMillis), _sequence++, action));
                Monitor.PulseAll(_sync);
            }
        }

        /// <summary>Wakes the loop after the clock moved (due times may have come).</summary>
        internal void Wake()
        {
            lock (_sync) Monitor.PulseAll(_sync);
        }

        /// <summary>Waits until nothing is running and nothing is due; false when the timeout passed first.</summary>
        internal bool WaitForIdle(int timeoutMillis)
        {
            var deadline = System.Environment.TickCount64 + timeoutMillis;
            lock (_sync)
            {
                while (_running || (_queue.Count > 0 && _queue.Min.Due <= SystemClock.ElapsedRealtime()))
                {
                    var left = deadline - System.Environment.TickCount64;
                    if (left <= 0)
                    {
                        return false;
                    }
                    Monitor.Wait(_sync, (int)Math.Min(left, 50));
                }
                return true;
            }
        }

        /// <summary>
        /// Quitting the main looper clears its queue here, while Android throws
        /// IllegalStateException because the main thread may not quit.
        /// </summary>
        public void Quit()
        {
            lock (_sync)
            {
                _quit = true;
                _queue.Clear();
                Monitor.PulseAll(_sync);
            }
        }

        private void Loop()
        {
            // As on Android, an await on the UI thread resumes on it.
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            while (true)
            {
                Action action;
                lock (_sync)
                {
                    _running = false;
                    Monitor.PulseAll(_sync);
                    while (true)
                    {
                        if (_quit)
                        {
                            return;
                        }
                        if (_queue.Count > 0)
                        {
                            var wait = _queue.Min.Due - SystemClock.ElapsedRealtime();
                            if (wait <= 0)
                            {
                                break;
                            }
                            Monitor.Wait(_sync, (int)Math.Min(wait, 1000));
                        }
                        else
                        {
                            Monitor.Wait(_sync);
                        }
                    }
                    var first = _queue.Min;
                    _queue.Remove(first);
                    action = first.Action;
                    _running = true;
                }

                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    // The loop goes on with the next action after this, while on Android an
                    // uncaught exception leaves the loop and by default ends the app.
                    Android.App.AndroidHost.OnUncaughtException(exception);
                }
            }
        }

        private sealed class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper _looper;

            public LooperSynchronizationContext(Looper looper)
            {
                _looper = looper;
            }

            public override void Post(SendOrPostCallback callback, object state)
            {
                _looper.Post(() => callback(state), 0);
            }
        }
    }
}
