// Stand-in of android.content.ServiceConnection and the bind flags (Mono.Android).
using System;
using Android.OS;

namespace Android.Content
{
    public interface IServiceConnection
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    [Flags]
    public enum Bind
    {
        None = 0,
        AutoCreate = 1,
    }
}
