// Stand-in of the Java side of the navigation app's SDK (package com.cyradex.sdk.remoteapi), reached through JNI
// by the bindings of 006: the calls the app makes, each handed to the navigation app (NavigationApp.cs).
using Android.Runtime;

namespace Navi
{
    [JavaClass("com/cyradex/sdk/remoteapi/Api")]
    internal sealed class Api : JavaObject
    {
        /// <summary>Sets up the link to the navigation app of that package, with the client's callback.</summary>
        [JavaMember("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/cyradex/sdk/remoteapi/ApiCallback;)Lcom/cyradex/sdk/remoteapi/Api;")]
        public static Api Init(JavaObject context, string packageName, string serviceClassName, JavaObject callback)
        {
            return NavigationApp.Init(packageName, callback);
        }

        [JavaMember("getInstance", "()Lcom/cyradex/sdk/remoteapi/Api;")]
        public static Api GetInstance() => NavigationApp.Api;

        [JavaMember("connect", "()V")]
        public void Connect() => NavigationApp.Connect();

        [JavaMember("disconnect", "()V")]
        public void Disconnect() => NavigationApp.Disconnect();

        [JavaMember("registerCallback", "()V")]
        public void RegisterCallback() => NavigationApp.RegisterCallback(true);

        [JavaMember("unregisterCallback", "()V")]
        public void UnregisterCallback() => NavigationApp.RegisterCallback(false);

        [JavaMember("isAppRunning", "()Z")]
        public bool IsAppRunning() => NavigationApp.IsRunning;

        [JavaMember("show", "(Z)V")]
        public void Show(bool background) => NavigationApp.Show();

        [JavaMember("endApplication", "(I)V")]
        public static void EndApplication(int flags) => NavigationApp.End();
    }

    [JavaClass("com/cyradex/sdk/remoteapi/ApiNavigation")]
    internal static class ApiNavigation
    {
        [JavaMember("startNavigation", "(Lcom/cyradex/sdk/remoteapi/model/WayPoint;IZI)V")]
        public static void StartNavigation(WayPoint destination, int flags, bool askDeleteRoute, int timeout)
        {
            NavigationApp.StartNavigation(destination, flags);
        }
    }

    [JavaClass("com/cyradex/sdk/remoteapi/ApiDialog")]
    internal static class ApiDialog
    {
        [JavaMember("showMessage", "(Ljava/lang/String;IZI)V")]
        public static void ShowMessage(string text, int type, bool modal, int timeout) => NavigationApp.ShowMessage(text);
    }

    /// <summary>A destination: its name and position (Cyradex coordinates: x longitude, y latitude).</summary>
    [JavaClass("com/cyradex/sdk/remoteapi/model/WayPoint")]
    internal sealed class WayPoint : JavaObject
    {
        [JavaMember("<init>", "(Ljava/lang/String;II)V")]
        public WayPoint(string name, int x, int y)
        {
            Name = name;
            X = x;
            Y = y;
        }

        public string Name { get; }

        public int X { get; }

        public int Y { get; }

        public override string ToString() => Name + " at " + X + ", " + Y;
    }

    [JavaClass("com/cyradex/sdk/remoteapi/exception/NavigationException", "java/lang/Exception")]
    internal sealed class NavigationException : JavaExceptionObject
    {
        public NavigationException(int code) : base("Navigation failed with code " + code)
        {
            Code = code;
        }

        public int Code { get; }

        [JavaMember("getCode", "()I")]
        public int GetCode() => Code;
    }
}
