// Stand-in of Android's activity manager (no Mono.Android counterpart): one task of activities (the back stack),
// their lifecycle in Android's order, results, NoHistory, and the launch flags the app sets (ClearTop, SingleTop,
// ReorderToFront, NewTask with ClearTask). Intents that no activity of the app takes go to the phone's other apps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Android.App
{
    public static partial class AndroidHost
    {
        private static readonly List<Activity> Stack = new List<Activity>();
        private static bool _taskInBackground;

        /// <summary>The phone's other apps: the intents each one takes.</summary>
        private static readonly (string App, Func<Intent, bool> Takes)[] OtherApps =
        {
            ("camera", i => i.Action == "android.media.action.IMAGE_CAPTURE"),
            ("documents", i => (i.Action == Intent.ActionGetContent || i.Action == Intent.ActionOpenDocument) && i.Type != null),
            ("browser", i => i.Action == Intent.ActionView && (i.Data?.Scheme == "http" || i.Data?.Scheme == "https")),
            ("maps", i => i.Action == Intent.ActionView && i.Data?.Scheme == "geo"),
            ("store", i => i.Action == Intent.ActionView && i.Data?.Scheme == "market"),
            ("dialer", i => i.Action == Intent.ActionDial),
            ("viewer", i => i.Action == Intent.ActionView && i.Data?.Scheme == "file" && i.Type != null),
        };

        /// <summary>The activity in front, or null when the app is not on screen (home screen).</summary>
        public static Activity CurrentActivity
        {
            get
            {
                lock (Stack) return _taskInBackground || Stack.Count == 0 ? null : Stack[Stack.Count - 1];
            }
        }

        /// <summary>The user presses Back: the newest shown dialog takes it, else the front activity's OnBackPressed runs.</summary>
        public static void Back()
        {
            Post(() =>
            {
                var window = Android.Views.ShownWindows.Top;
                if (window == null || !window.Back())
                {
                    CurrentActivity?.OnBackPressed();
                }
            });
        }

        /// <summary>The user taps the app's launcher icon: its task comes back to the front, or the MainLauncher starts.</summary>
        public static void Launch()
        {
            Post(() =>
            {
                lock (Stack)
                {
                    if (Stack.Count > 0 && !_taskInBackground)
                    {
                        return;
                    }
                }
                if (Stack.Count > 0)
                {
                    _taskInBackground = false;
                    Resume(Stack[Stack.Count - 1]);
                    return;
                }
                var launcher = AppAssembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                if (launcher != null)
                {
                    StartActivity(Application, new Intent(Application, launcher).SetAction(Intent.ActionMain)
                        .AddCategory(Intent.CategoryLauncher).AddFlags(ActivityFlags.NewTask), -1);
                }
            });
        }

        /// <summary>The Device answers the other app in front (camera or document picker) with the file the user chose.</summary>
        public static void Pick(string file)
        {
            RunOnUiThread(() =>
            {
                if (!(CurrentActivity is OtherAppActivity other))
                {
                    throw new InvalidOperationException("No camera or document picker is open");
                }
                if (!System.IO.File.Exists(file))
                {
                    throw new System.IO.FileNotFoundException(file);
                }
                if (other.AppName == "camera")
                {
                    var output = other.Request.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput) as Android.Net.Uri;
                    if (output != null)
                    {
                        System.IO.File.Copy(file, output.Path, true);
                        other.Answer(Result.Ok, null);
                    }
                    else
                    {
                        // Without EXTRA_OUTPUT the stub puts a content Uri of the chosen file in
                        // the "data" extra, where Android's camera returns a small Bitmap
                        // thumbnail there.
                        other.Answer(Result.Ok, new Intent().PutExtra("data", ContentResolver.Publish(file)));
                    }
                }
                else if (other.AppName == "documents")
                {
                    other.Answer(Result.Ok, new Intent().SetData(ContentResolver.Publish(file)));
                }
                else
                {
                    throw new InvalidOperationException("The " + other.AppName + " does not pick files");
                }
            });
        }

        /// <summary>The app's activity classes and the phone's other apps that the intent starts.</summary>
        internal static IEnumerable<Type> ResolveActivities(Intent intent)
        {
            var own = ResolveOwnActivity(intent);
            if (own != null)
            {
                return new[] { own };
            }
            return OtherApps.Where(a => a.Takes(intent)).Select(a => typeof(OtherAppActivity));
        }

        private static Type ResolveOwnActivity(Intent intent)
        {
            var types = AppAssembly?.GetTypes() ?? new Type[0];
            if (intent.Component != null)
            {
                var type = intent.Component.Type ?? types.FirstOrDefault(t => t.FullName == intent.Component.ClassName
                                                                           || t.GetCustomAttribute<ActivityAttribute>()?.Name == intent.Component.ClassName);
                if (type == null || !typeof(Activity).IsAssignableFrom(type) || type.GetCustomAttribute<ActivityAttribute>() == null)
                {
                    throw new ActivityNotFoundException("Unable to find explicit activity class " + intent.Component
                                                        + "; have you declared this activity in your AndroidManifest.xml?");
                }
                return type;
            }
            // Implicit intents go to the first of the app's declared activities whose
            // [IntentFilter] lists the action, with categories and data not checked, and an own
            // activity wins over any other app; Android instead matches action, categories and
            // data across all installed apps and lets the user choose when several match.
            return types.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>() != null
                                             && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)));
        }

        /// <summary>Checks now that something takes the intent (else ActivityNotFoundException), then launches it on the UI thread.</summary>
        internal static void StartActivity(Context source, Intent intent, int requestCode)
        {
            intent = new Intent(intent);
            var type = ResolveOwnActivity(intent);
            string otherApp = null;
            if (type == null)
            {
                // When several other apps take the intent, the first one in OtherApps gets it and
                // no chooser is shown, unlike Android, which asks the user unless a default is
                // set.
                otherApp = OtherApps.FirstOrDefault(a => a.Takes(intent)).App;
                if (otherApp == null)
                {
                    throw new ActivityNotFoundException("No Activity found to handle " + intent);
                }
            }
            Post(() => Launch(source as Activity, intent, type, otherApp, requestCode));
        }

        private static void Launch(Activity source, Intent intent, Type type, string otherApp, int requestCode)
        {
            var flags = intent.Flags;
            _taskInBackground = false;

            if ((flags & ActivityFlags.NewTask) != 0 && (flags & ActivityFlags.ClearTask) != 0)
            {
                foreach (var activity in Stack.ToList())
                {
                    RemoveActivity(activity, false);
                }
            }
            else if (type != null && (flags & ActivityFlags.ClearTop) != 0)
            {
                var existing = Stack.LastOrDefault(a => a.GetType() == type && !a.IsFinishing);
                if (existing != null)
                {
                    foreach (var above in Stack.Skip(Stack.IndexOf(existing) + 1).Reverse().ToList())
                    {
                        RemoveActivity(above, false);
                    }
                    if ((flags & ActivityFlags.SingleTop) != 0)
                    {
                        DeliverNewIntent(existing, intent);
                        return;
                    }
                    RemoveActivity(existing, false);
                }
            }
            else if (type != null && (flags & ActivityFlags.ReorderToFront) != 0)
            {
                var existing = Stack.LastOrDefault(a => a.GetType() == type && !a.IsFinishing);
                if (existing != null)
                {
                    var previous = Stack[Stack.Count - 1];
                    if (previous != existing)
                    {
                        Pause(previous);
                        lock (Stack)
                        {
                            Stack.Remove(existing);
                            Stack.Add(existing);
                        }
                    }
                    DeliverNewIntent(existing, intent);
                    if (previous != existing)
                    {
                        StopOrFinish(previous);
                    }
                    return;
                }
            }

            // Launch modes from [Activity], and SingleTop without ClearTop, are not looked at, so
            // reaching this point always adds a new instance on top; Android instead hands the
            // intent to an existing singleTop, singleTask or singleInstance activity through
            // OnNewIntent.
            var top = Stack.LastOrDefault();
            if (top != null)
            {
                Pause(top);
            }

            var created = type == null ? new OtherAppActivity(otherApp) : (Activity)Activator.CreateInstance(type, true);
            created.Intent = intent;
            created.NoHistory = (flags & ActivityFlags.NoHistory) != 0 || type?.GetCustomAttribute<ActivityAttribute>()?.NoHistory == true;
            if (requestCode >= 0 && source != null)
            {
                created.ResultTo = source;
                created.RequestCode = requestCode;
            }
            lock (Stack) Stack.Add(created);

            created.PerformCreate(null);
            created.State = ActivityState.Created;
            if (!created.IsFinishing)
            {
                created.PerformStart();
                created.State = ActivityState.Started;
            }
            if (!created.IsFinishing)
            {
                created.PerformPostCreate(null);
                Resume(created);
            }
            if (created.IsFinishing)
            {
                FinishNow(created);
            }

            if (top != null && top != CurrentActivity)
            {
                StopOrFinish(top);
            }
        }

        private static void DeliverNewIntent(Activity activity, Intent intent)
        {
            var wasResumed = activity.State == ActivityState.Resumed;
            if (wasResumed)
            {
                Pause(activity);
            }
            activity.PerformNewIntent(intent);
            Resume(activity);
        }

        private static void Pause(Activity activity)
        {
            if (activity.State == ActivityState.Resumed)
            {
                activity.PerformPause();
                activity.State = ActivityState.Paused;
            }
        }

        /// <summary>Brings a started or stopped activity to the front: results first, then OnResume.</summary>
        private static void Resume(Activity activity)
        {
            if (activity.State == ActivityState.Stopped)
            {
                activity.PerformStart();
                activity.State = ActivityState.Started;
            }
            DeliverResults(activity);
            if (activity.IsFinishing || activity.State == ActivityState.Destroyed)
            {
                return;
            }
            activity.PerformResume();
            activity.State = ActivityState.Resumed;
        }

        private static void DeliverResults(Activity activity)
        {
            while (activity.PendingResults.Count > 0)
            {
                var result = activity.PendingResults[0];
                activity.PendingResults.RemoveAt(0);
                activity.PerformActivityResult(result.RequestCode, result.ResultCode, result.Data);
            }
        }

        /// <summary>An activity that another covered: a NoHistory or finishing one goes, else it saves its state and stops.</summary>
        private static void StopOrFinish(Activity activity)
        {
            if (activity.State == ActivityState.Destroyed)
            {
                return;
            }
            if (activity.NoHistory || activity.IsFinishing)
            {
                RemoveActivity(activity, false);
                return;
            }
            Pause(activity);
            if (activity.State != ActivityState.Stopped)
            {
                // The saved Bundle is dropped, and PerformCreate always gets null in this stub, so
                // state saved here never comes back; Android hands the saved state to OnCreate
                // when it recreates the activity.
                activity.PerformSaveInstanceState(new Bundle());
                activity.PerformStop();
                activity.State = ActivityState.Stopped;
            }
        }

        internal static void FinishActivity(Activity activity)
        {
            Post(() => FinishNow(activity));
        }

        private static void FinishNow(Activity activity)
        {
            if (activity.State == ActivityState.Destroyed || !Stack.Contains(activity))
            {
                return;
            }
            var wasInFront = activity == CurrentActivity;
            RemoveActivity(activity, wasInFront);
        }

        /// <summary>Takes the activity off the stack (its result goes to the requester), resumes the next one if asked, and destroys it.</summary>
        private static void RemoveActivity(Activity activity, bool resumeNext)
        {
            Pause(activity);
            lock (Stack) Stack.Remove(activity);

            var requester = activity.ResultTo;
            if (requester != null && activity.RequestCode >= 0 && requester.State != ActivityState.Destroyed)
            {
                requester.PendingResults.Add((activity.RequestCode, activity.ResultCode, activity.ResultData));
                if (requester.State == ActivityState.Resumed)
                {
                    DeliverResults(requester);
                }
            }

            if (resumeNext && !_taskInBackground && Stack.Count > 0)
            {
                Resume(Stack[Stack.Count - 1]);
            }

            if (activity.State != ActivityState.Stopped && activity.State != ActivityState.New)
            {
                activity.PerformStop();
                activity.State = ActivityState.Stopped;
            }
            activity.PerformDestroy();
            activity.State = ActivityState.Destroyed;
            ReleaseLeaks(activity);
        }

        /// <summary>What a destroyed activity left registered goes, as Android removes leaked receivers and windows.</summary>
        private static void ReleaseLeaks(Activity activity)
        {
            lock (Receivers)
            {
                foreach (var leaked in Receivers.Where(r => r.Context == activity).ToList())
                {
                    Console.Error.WriteLine("Activity " + activity.LocalClassName + " has leaked IntentReceiver " + leaked.Receiver
                                            + " that was originally registered here. Are you missing a call to unregisterReceiver()?");
                    Receivers.Remove(leaked);
                }
            }
            foreach (var dialog in Android.Views.ShownWindows.All.OfType<Dialog>().Where(d => d.Context == activity).ToList())
            {
                Console.Error.WriteLine("Activity " + activity.LocalClassName + " has leaked window " + dialog + " that was originally added here");
                dialog.Dismiss();
            }
        }

        internal static bool MoveTaskToBack(Activity activity, bool nonRoot)
        {
            if (!nonRoot && Stack.FirstOrDefault() != activity)
            {
                return false;
            }
            Post(() =>
            {
                var top = CurrentActivity;
                _taskInBackground = true;
                if (top != null)
                {
                    StopOrFinish(top);
                }
            });
            return true;
        }

        private static void DestroyAll()
        {
            foreach (var activity in Stack.AsEnumerable().Reverse().ToList())
            {
                RemoveActivity(activity, false);
            }
            _taskInBackground = false;
        }
    }
}
