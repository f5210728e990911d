// Stand-in of the Flurry analytics SDK's FlurryAgent: it keeps the session state and records the logged events.
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Flurry.Analytics
{
    public static class FlurryAgent
    {
        private static readonly object Sync = new object();
        private static readonly List<string> Events = new List<string>();
        private static string _apiKey;
        private static int _sessionContexts;

        public static bool LogEnabled { get; private set; }
        public static bool LogEvents { get; private set; } = true;
        public static LogPriority LogLevel { get; private set; }

        public static bool IsSessionActive
        {
            // Active while starts outnumber ends. The real SDK keeps a session alive for a while
            // after the last end, ten seconds by default.
            get { lock (Sync) return _sessionContexts > 0; }
        }

        /// <summary>The events logged so far, in order.</summary>
        public static IList<string> LoggedEvents
        {
            get { lock (Sync) return Events.ToArray(); }
        }

        public static void SetLogEnabled(bool enabled)
        {
            LogEnabled = enabled;
        }

        public static void SetLogEvents(bool logEvents)
        {
            LogEvents = logEvents;
        }

        public static void SetLogLevel(LogPriority level)
        {
            LogLevel = level;
        }

        public static void Init(Context context, string apiKey)
        {
            lock (Sync) _apiKey = apiKey;
        }

        public static void OnStartSession(Context context, string apiKey)
        {
            lock (Sync)
            {
                _apiKey = apiKey;
                _sessionContexts++;
            }
        }

        public static void OnEndSession(Context context)
        {
            lock (Sync)
            {
                if (_sessionContexts > 0)
                {
                    _sessionContexts--;
                }
            }
        }

        public static void LogEvent(string eventName)
        {
            lock (Sync)
            {
                if (_apiKey != null && LogEvents)
                {
                    Events.Add(eventName);
                }
            }
        }
    }
}
