// Stand-in of Android's alarm service (no Mono.Android counterpart): pending alarms on the phone's clock. A timer
// thread sends each alarm's PendingIntent when it comes due (real time, or when the Device advances the clock).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.OS;

namespace Android.App
{
    public static partial class AndroidHost
    {
        private static readonly object AlarmSync = new object();
        private static readonly List<Alarm> AlarmList = new List<Alarm>();
        private static Thread _alarmThread;
        private static int _alarmGeneration;

        internal static void SetAlarm(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
            lock (AlarmSync)
            {
                AlarmList.RemoveAll(a => ReferenceEquals(a.Operation, operation));
                AlarmList.Add(new Alarm { Type = type, Trigger = triggerAtMillis, Interval = intervalMillis, Operation = operation });
                Monitor.PulseAll(AlarmSync);
            }
        }

        internal static void CancelAlarm(PendingIntent operation)
        {
            lock (AlarmSync)
            {
                AlarmList.RemoveAll(a => ReferenceEquals(a.Operation, operation));
                Monitor.PulseAll(AlarmSync);
            }
        }

        private static void StartAlarms()
        {
            lock (AlarmSync)
            {
                AlarmList.Clear();
                var generation = ++_alarmGeneration;
                _alarmThread = new Thread(() => AlarmLoop(generation)) { IsBackground = true, Name = "alarms" };
                _alarmThread.Start();
            }
        }

        private static void StopAlarms()
        {
            lock (AlarmSync)
            {
                AlarmList.Clear();
                _alarmGeneration++;
                Monitor.PulseAll(AlarmSync);
            }
        }

        private static void WakeAlarms()
        {
            lock (AlarmSync) Monitor.PulseAll(AlarmSync);
        }

        private static bool IsElapsedClock(AlarmType type) => type == AlarmType.ElapsedRealtime || type == AlarmType.ElapsedRealtimeWakeup;

        private static long ElapsedDue(Alarm alarm)
        {
            return IsElapsedClock(alarm.Type) ? alarm.Trigger : alarm.Trigger - SystemClock.CurrentTimeMillis() + SystemClock.ElapsedRealtime();
        }

        private static void AlarmLoop(int generation)
        {
            while (true)
            {
                var due = new List<PendingIntent>();
                lock (AlarmSync)
                {
                    if (generation != _alarmGeneration)
                    {
                        return;
                    }
                    var now = SystemClock.ElapsedRealtime();
                    foreach (var alarm in AlarmList.ToList())
                    {
                        var wait = ElapsedDue(alarm) - now;
                        // Alarms fire as soon as they fall due, wakeup and non-wakeup types alike,
                        // whereas Android since KitKat may batch and defer alarms set with Set or
                        // SetRepeating and holds non-wakeup ones while the device sleeps.
                        if (wait > 0)
                        {
                            continue;
                        }
                        due.Add(alarm.Operation);
                        if (alarm.Interval > 0)
                        {
                            var missed = (-wait / alarm.Interval) + 1;
                            alarm.Trigger += missed * alarm.Interval;
                        }
                        else
                        {
                            AlarmList.Remove(alarm);
                        }
                    }
                    if (due.Count == 0)
                    {
                        var next = AlarmList.Count == 0 ? 1000 : Math.Min(1000, AlarmList.Min(a => ElapsedDue(a)) - now);
                        Monitor.Wait(AlarmSync, (int)Math.Max(1, next));
                        continue;
                    }
                }
                foreach (var operation in due)
                {
                    try
                    {
                        operation.Send();
                    }
                    catch (PendingIntent.CanceledException)
                    {
                        CancelAlarm(operation);
                    }
                }
            }
        }

        private sealed class Alarm
        {
            public AlarmType Type;
            public long Trigger;
            public long Interval;
            public PendingIntent Operation;
        }
    }
}
