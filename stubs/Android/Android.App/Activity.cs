// Stand-in of android.app.Activity (Mono.Android): a screen of the app. The stand-in phone's activity manager
// (AndroidHost.Activities) drives it through create/start/resume/pause/stop/destroy; its views live in a Window.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Activity : ContextWrapper
    {
        private Window _window;
        private string _title;

        public Activity()
        {
        }

        /// <summary>
        /// Both arguments are ignored in this stub, so nothing is wrapped. In Mono.Android, this
        /// constructor passes them to the base to wrap an existing Java instance.
        /// </summary>
        protected Activity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
        {
        }

        /// <summary>Where the activity is in its lifecycle (kept by the activity manager).</summary>
        internal ActivityState State { get; set; } = ActivityState.New;

        /// <summary>The activity to give the result to, and the request code it asked with (-1: none).</summary>
        internal Activity ResultTo { get; set; }

        internal int RequestCode { get; set; } = -1;

        internal Result ResultCode { get; private set; } = Result.Canceled;

        internal Intent ResultData { get; private set; }

        /// <summary>Results that came back while the activity was not in front; told before its next OnResume.</summary>
        internal List<(int RequestCode, Result ResultCode, Intent Data)> PendingResults { get; } = new List<(int, Result, Intent)>();

        internal bool NoHistory { get; set; }

        public Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        public Window Window => _window ?? (_window = new Window(this));

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        public Application Application => AndroidHost.Application;

        /// <summary>
        /// Always null in this stub. On Android, it returns the object that the previous instance
        /// gave from OnRetainNonConfigurationInstance across a configuration change.
        /// </summary>
        public Java.Lang.Object LastNonConfigurationInstance => null;

        /// <summary>The class name relative to the package (the [Activity] Name, else the managed name).</summary>
        public string LocalClassName
        {
            get
            {
                var name = GetType().GetCustomAttribute<ActivityAttribute>()?.Name ?? GetType().FullName;
                return name.StartsWith(PackageName + ".") ? name.Substring(PackageName.Length + 1) : name;
            }
        }

        /// <summary>The title bar text: the [Activity] Label, else the app's label, unless the activity sets its own.</summary>
        public string Title
        {
            get
            {
                if (_title == null)
                {
                    var label = GetType().GetCustomAttribute<ActivityAttribute>()?.Label ?? AndroidHost.ApplicationLabel;
                    _title = label == null ? "" : Resources.ResolveText(label);
                }
                return _title;
            }
            set { _title = value; }
        }

        public virtual void SetContentView(int layoutResID)
        {
            Window.SetContentView(layoutResID);
        }

        public virtual void SetContentView(View view)
        {
            Window.SetContentView(view);
        }

        public View FindViewById(int id)
        {
            return Window.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public bool RequestWindowFeature(WindowFeatures featureId)
        {
            return Window.RequestFeature(featureId);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }

        public void RunOnUiThread(Action action)
        {
            if (AndroidHost.IsUiThread)
            {
                action();
            }
            else
            {
                AndroidHost.Post(action);
            }
        }

        /// <summary>Inside an activity no NewTask flag is needed.</summary>
        public override void StartActivity(Intent intent)
        {
            AndroidHost.StartActivity(this, intent, -1);
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            AndroidHost.StartActivity(this, intent, requestCode);
        }

        public void SetResult(Result resultCode)
        {
            SetResult(resultCode, null);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish()
        {
            if (IsFinishing)
            {
                return;
            }
            IsFinishing = true;
            AndroidHost.FinishActivity(this);
        }

        public bool MoveTaskToBack(bool nonRoot)
        {
            return AndroidHost.MoveTaskToBack(this, nonRoot);
        }

        public ICursor ManagedQuery(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            // In this stub the query goes straight to the content resolver and the cursor is left
            // to the caller. On Android, managedQuery also has the activity manage the cursor
            // across its lifecycle.
            return ContentResolver.Query(uri, projection, selection, selectionArgs, sortOrder);
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual Java.Lang.Object OnRetainNonConfigurationInstance()
        {
            return null;
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnPostCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        // The activity manager's entry points into the protected lifecycle methods.
        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
        internal void PerformPostCreate(Bundle savedInstanceState) => OnPostCreate(savedInstanceState);
        internal void PerformStart() => OnStart();
        internal void PerformRestoreInstanceState(Bundle savedInstanceState) => OnRestoreInstanceState(savedInstanceState);
        internal void PerformResume() => OnResume();
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
        internal void PerformSaveInstanceState(Bundle outState) => OnSaveInstanceState(outState);
        internal void PerformPause() => OnPause();
        internal void PerformStop() => OnStop();
        internal void PerformDestroy() => OnDestroy();
    }

    internal enum ActivityState
    {
        New,
        Created,
        Started,
        Resumed,
        Paused,
        Stopped,
        Destroyed,
    }

    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }
}
