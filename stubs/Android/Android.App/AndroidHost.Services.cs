// Stand-in of Android's service manager (no Mono.Android counterpart): the app's [Service] classes, created once,
// started (OnStartCommand) and bound (OnBind once, then each connection told of the binder), destroyed when neither
// started nor bound. Every lifecycle call runs on the UI thread, as on Android.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public static partial class AndroidHost
    {
        private static readonly HashSet<string> StickyServices = new HashSet<string>();
        private static readonly Dictionary<Type, ServiceRecord> ServiceRecords = new Dictionary<Type, ServiceRecord>();
        private static readonly Dictionary<IServiceConnection, (ServiceRecord Record, Bind Flags)> Bindings =
            new Dictionary<IServiceConnection, (ServiceRecord, Bind)>();

        private static Type ResolveService(Intent intent)
        {
            var types = AppAssembly?.GetTypes() ?? new Type[0];
            var services = types.Where(t => typeof(Service).IsAssignableFrom(t) && t.GetCustomAttribute<ServiceAttribute>() != null);
            if (intent.Component != null)
            {
                return services.FirstOrDefault(t => t == intent.Component.Type || t.FullName == intent.Component.ClassName
                                                    || t.GetCustomAttribute<ServiceAttribute>().Name == intent.Component.ClassName);
            }
            // Implicit intents are matched here by an intent filter's action, whereas Android 5.0
            // and later throws IllegalArgumentException when startService or bindService gets an
            // implicit intent.
            return services.FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)));
        }

        private static ServiceRecord Record(Type type)
        {
            lock (ServiceRecords)
            {
                if (!ServiceRecords.TryGetValue(type, out var record))
                {
                    ServiceRecords[type] = record = new ServiceRecord { Type = type };
                }
                return record;
            }
        }

        private static void Create(ServiceRecord record)
        {
            if (record.Instance != null)
            {
                return;
            }
            var service = (Service)Activator.CreateInstance(record.Type, true);
            lock (ServiceRecords) record.Instance = service;
            service.OnCreate();
        }

        internal static ComponentName StartService(Intent intent)
        {
            var type = ResolveService(intent);
            if (type == null)
            {
                return null;
            }
            intent = new Intent(intent);
            var record = Record(type);
            Post(() => StartCommand(record, intent));
            return new ComponentName(PackageName, type.FullName);
        }

        /// <summary>
        /// Creates the service if need be and gives it the start command. A sticky service is noted with the phone's
        /// state: when the app's process ends while it runs, the next boot starts it again with a null intent.
        /// </summary>
        private static void StartCommand(ServiceRecord record, Intent intent)
        {
            Create(record);
            record.Started = true;
            // The flags passed are always 0 here, and a sticky restart passes a null intent even
            // after RedeliverIntent, whereas Android redelivers the last intent with the
            // Redelivery flag.
            var result = record.Instance.OnStartCommand(intent, 0, ++record.LastStartId);
            SetSticky(record.Type, result != StartCommandResult.NotSticky);
        }

        private static void SetSticky(Type type, bool sticky)
        {
            lock (StickyServices)
            {
                if (sticky ? !StickyServices.Add(type.FullName) : !StickyServices.Remove(type.FullName))
                {
                    return;
                }
            }
            SavePhone();
        }

        /// <summary>The sticky services the app's last process left running come back, as Android restarts them.</summary>
        private static void RestartStickyServices()
        {
            string[] names;
            lock (StickyServices) names = StickyServices.ToArray();
            foreach (var type in names.Select(n => AppAssembly.GetType(n)).Where(t => t != null))
            {
                var record = Record(type);
                Post(() => StartCommand(record, null));
            }
        }

        internal static bool StopService(Intent intent)
        {
            var type = ResolveService(intent);
            if (type == null)
            {
                return false;
            }
            // Returns true whenever a service class matches, running or not, while Android's
            // stopService returns false when no matching service is running.
            StopService(type);
            return true;
        }

        internal static void StopService(Type type)
        {
            var record = Record(type);
            Post(() =>
            {
                record.Started = false;
                SetSticky(type, false);
                DestroyIfUnused(record);
            });
        }

        internal static bool BindService(Intent intent, IServiceConnection connection, Bind flags)
        {
            var type = ResolveService(intent);
            if (type == null)
            {
                return false;
            }
            intent = new Intent(intent);
            var record = Record(type);
            lock (Bindings) Bindings[connection] = (record, flags);
            Post(() =>
            {
                lock (Bindings)
                {
                    if (!Bindings.TryGetValue(connection, out var binding) || binding.Record != record)
                    {
                        return;
                    }
                }
                if (record.Instance == null)
                {
                    if ((flags & Bind.AutoCreate) == 0)
                    {
                        return;
                    }
                    Create(record);
                }
                // OnBind runs once per service here, whatever the intent, while Android calls it
                // once per distinct (filterEquals) intent. Android also calls OnRebind instead
                // when OnUnbind returned true, and that result is ignored here.
                if (!record.BinderRequested)
                {
                    record.BinderRequested = true;
                    record.Binder = record.Instance.OnBind(intent);
                    record.BindIntent = intent;
                }
                if (record.Binder != null)
                {
                    connection.OnServiceConnected(new ComponentName(PackageName, type.FullName), record.Binder);
                }
            });
            return true;
        }

        /// <summary>Throws as Android does when the connection is not bound.</summary>
        internal static void UnbindService(IServiceConnection connection)
        {
            ServiceRecord record;
            lock (Bindings)
            {
                if (!Bindings.TryGetValue(connection, out var binding))
                {
                    throw new ArgumentException("Service not registered: " + connection);
                }
                Bindings.Remove(connection);
                record = binding.Record;
            }
            Post(() =>
            {
                bool stillBound;
                lock (Bindings) stillBound = Bindings.Values.Any(b => b.Record == record);
                if (!stillBound && record.Instance != null && record.BinderRequested)
                {
                    record.Instance.OnUnbind(record.BindIntent);
                    record.BinderRequested = false;
                    record.Binder = null;
                }
                DestroyIfUnused(record);
            });
        }

        private static void DestroyIfUnused(ServiceRecord record)
        {
            bool bound;
            lock (Bindings) bound = Bindings.Values.Any(b => b.Record == record && (b.Flags & Bind.AutoCreate) != 0);
            if (record.Instance == null || record.Started || bound)
            {
                return;
            }
            var service = record.Instance;
            lock (ServiceRecords) record.Instance = null;
            record.BinderRequested = false;
            record.Binder = null;
            service.OnDestroy();
        }

        /// <summary>
        /// Calls OnDestroy on every live service when the process ends, while Android kills the
        /// process without calling it.
        /// </summary>
        private static void DestroyAllServices()
        {
            foreach (var record in ServiceRecords.Values.ToList())
            {
                if (record.Instance != null)
                {
                    var service = record.Instance;
                    record.Instance = null;
                    service.OnDestroy();
                }
            }
            lock (ServiceRecords) ServiceRecords.Clear();
            lock (Bindings) Bindings.Clear();
        }

        private sealed class ServiceRecord
        {
            public Type Type;
            public Service Instance;
            public bool Started;
            public int LastStartId;
            public bool BinderRequested;
            public IBinder Binder;
            public Intent BindIntent;
        }
    }
}
