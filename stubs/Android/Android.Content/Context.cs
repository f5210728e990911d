// Stand-in of android.content.Context (Mono.Android): the app's access to the stand-in phone (AndroidHost):
// resources, preferences, system services, and starting activities, services and broadcasts.
using System;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string AlarmService = "alarm";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string TelephonyService = "phone";
        public const string WifiService = "wifi";

        public virtual Resources Resources => AndroidHost.Resources;

        public virtual PackageManager PackageManager => AndroidHost.PackageManager;

        public virtual string PackageName => AndroidHost.PackageName;

        public virtual Context ApplicationContext => AndroidHost.Application;

        public virtual ApplicationInfo ApplicationInfo => AndroidHost.ApplicationInfo;

        public virtual AssetManager Assets => AndroidHost.Assets;

        public virtual ContentResolver ContentResolver => AndroidHost.ContentResolver;

        public virtual Java.Lang.ClassLoader ClassLoader => Java.Lang.ClassLoader.SystemClassLoader;

        public virtual Looper MainLooper => Looper.MainLooper;

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            // The mode argument is ignored here. Android applies it and rejects the world-readable
            // and world-writeable modes with a SecurityException.
            return SharedPreferences.Get(name);
        }

        /// <summary>The phone's service of that name (AlarmService, NotificationService, …), or null.</summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return AndroidHost.GetSystemService(this, name);
        }

        /// <summary>Outside an activity the intent must carry NewTask, as on Android.</summary>
        public virtual void StartActivity(Intent intent)
        {
            if ((intent.Flags & ActivityFlags.NewTask) == 0)
            {
                throw new AndroidRuntimeException("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag. Is this really what you want?");
            }
            AndroidHost.StartActivity(this, intent, -1);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        public virtual ComponentName StartService(Intent service)
        {
            return AndroidHost.StartService(service);
        }

        public virtual bool StopService(Intent service)
        {
            return AndroidHost.StopService(service);
        }

        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags)
        {
            return AndroidHost.BindService(service, conn, flags);
        }

        public virtual void UnbindService(IServiceConnection conn)
        {
            AndroidHost.UnbindService(conn);
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            return AndroidHost.RegisterReceiver(this, receiver, filter);
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            AndroidHost.UnregisterReceiver(receiver);
        }

        public virtual void SendBroadcast(Intent intent)
        {
            AndroidHost.SendBroadcast(intent);
        }
    }

    /// <summary>Stand-in of android.util.AndroidRuntimeException: the app broke a rule of the platform.</summary>
    public class AndroidRuntimeException : Exception
    {
        public AndroidRuntimeException(string message) : base(message)
        {
        }
    }
}
