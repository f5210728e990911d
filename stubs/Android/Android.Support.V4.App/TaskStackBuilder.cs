// Stand-in of android.support.v4.app.TaskStackBuilder (Xamarin.Android.Support.v4): a stack of
// activity intents (an activity's declared parents first) handed out as one PendingIntent.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Android.Content;

namespace Android.Support.V4.App
{
    public class TaskStackBuilder : Java.Lang.Object
    {
        private readonly Context _context;
        private readonly List<Intent> _intents = new List<Intent>();

        private TaskStackBuilder(Context context)
        {
            _context = context;
        }

        public static TaskStackBuilder Create(Context context)
        {
            return new TaskStackBuilder(context);
        }

        public TaskStackBuilder AddNextIntent(Intent nextIntent)
        {
            _intents.Add(nextIntent);
            return this;
        }

        /// <summary>Adds the parents the activity declares (ParentActivity of its [Activity]), the farthest first.</summary>
        public TaskStackBuilder AddParentStack(Java.Lang.Class sourceActivityClass)
        {
            var insertAt = _intents.Count;
            for (var parent = NavUtils.ParentOf(sourceActivityClass.ManagedType); parent != null; parent = NavUtils.ParentOf(parent))
            {
                _intents.Insert(insertAt, new Intent(_context, parent));
            }
            return this;
        }

        public PendingIntent GetPendingIntent(int requestCode, int flags)
        {
            if (_intents.Count == 0)
            {
                throw new InvalidOperationException("No intents added to TaskStackBuilder; cannot getPendingIntent");
            }
            // The library adds the NewTask, ClearTask and TaskOnHome flags to a copy of the first
            // intent; this stub passes the intents exactly as they were added.
            return PendingIntent.GetActivities(_context, requestCode, _intents.ToArray(), (PendingIntentFlags)flags);
        }
    }
}
