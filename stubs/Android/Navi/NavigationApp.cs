// Stand-in of the navigation app on the phone (no Mono.Android counterpart): the app that the navigation SDK
// (Sdk.cs) and the sidebar library (SidebarLibrary.cs) talk to. It is bound only when its package is installed
// (AndroidHost.Install), comes up on Show, computes a route to each destination it is given, keeps the widgets the
// client puts on its sidebar, and calls the client back on the phone's UI thread, as the service connection and
// the SDK's callbacks arrive on Android. The Device stand-in reads and drives it through the public members.
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Runtime;

namespace Navi
{
    public static class NavigationApp
    {
        /// <summary>SDK events sent to the client's ApiCallback.onEvent.</summary>
        internal const int EventApplicationStarted = 1010;
        internal const int EventApplicationEnded = 1100;
        internal const int EventRouteComputed = 1105;

        /// <summary>ApiNavigation.MESSAGE_ROUTE_ENABLE: the client wants route events.</summary>
        internal const int MessageRouteEnable = 32;

        static readonly object Gate = new object();
        static readonly Widget[] Widgets = new Widget[4];
        static string packageName;
        static JavaObject callback;
        static bool bound;
        static bool callbackRegistered;
        static bool running;
        static WayPoint destination;
        static string message;
        static int? refusal;
        static Sidebar sidebar;
        static NaviType sidebarType;
        static JavaObject sidebarListener;
        static bool sidebarShown;

        internal static Api Api { get; private set; }

        internal static SidebarConnection SidebarConnection { get; } = new SidebarConnection();

        /// <summary>What the navigation app shows: its state, route, last message and sidebar widgets.</summary>
        public static string State
        {
            get
            {
                lock (Gate)
                {
                    var text = new StringBuilder();
                    text.AppendLine("navigation app: " + (bound ? packageName + ", bound, " + (running ? "running" : "not running") : "not bound"));
                    text.AppendLine("route: " + (destination == null ? "none" : destination.ToString()));
                    if (message != null)
                        text.AppendLine("message: " + message);
                    text.AppendLine("sidebar: " + (sidebar == null ? "not connected" : "connected (" + sidebarType + ")" + (sidebarShown ? ", shown" : "")));
                    for (int position = 0; position < Widgets.Length; position++)
                    {
                        if (Widgets[position] != null)
                            text.AppendLine("widget " + position + ": " + Widgets[position]);
                    }
                    return text.ToString().TrimEnd();
                }
            }
        }

        /// <summary>The driver presses button 1, 2… of the sidebar widget at that position (a text widget has one);
        /// false when there is no such widget or button.</summary>
        public static bool PressButton(int position, int button)
        {
            Widget widget;
            JavaObject listener;
            lock (Gate)
            {
                widget = position >= 0 && position < Widgets.Length ? Widgets[position] : null;
                listener = widget?.Listener;
                if (widget == null || button < 1 || button > widget.ButtonCount)
                    return false;
            }
            if (listener != null)
                AndroidHost.Post(() => listener.Call("onSidebarAction", "(Lcom/cyradex/sidebar/widgets/Widget;I)V", widget, button));
            return true;
        }

        /// <summary>The next route request fails with a NavigationException of this code (-1 out of map,
        /// -3 no route, -5 too far, -6 bad parameters, -7 position not usable).</summary>
        public static void RefuseNextRoute(int code)
        {
            lock (Gate)
                refusal = code;
        }

        /// <summary>Back to a navigation app that nobody has bound (for a new boot of the phone).</summary>
        public static void Reset()
        {
            lock (Gate)
            {
                Api = null;
                packageName = null;
                callback = null;
                bound = callbackRegistered = running = sidebarShown = false;
                destination = null;
                message = null;
                refusal = null;
                sidebar = null;
                sidebarType = null;
                sidebarListener = null;
                Array.Clear(Widgets, 0, Widgets.Length);
            }
        }

        // ---- the SDK's side (Api, ApiNavigation, ApiDialog) ----

        internal static Api Init(string package, JavaObject apiCallback)
        {
            lock (Gate)
            {
                packageName = package;
                callback = apiCallback;
                return Api ?? (Api = new Api());
            }
        }

        /// <summary>Binds to the navigation app's service; the client hears of it when the package is installed.</summary>
        internal static void Connect()
        {
            JavaObject connected;
            lock (Gate)
            {
                if (packageName == null || !AndroidHost.InstalledPackages.ContainsKey(packageName))
                    return;
                bound = true;
                connected = callback;
            }
            AndroidHost.Post(() => connected?.Call("onServiceConnected", "()V"));
        }

        internal static void Disconnect()
        {
            lock (Gate)
                bound = callbackRegistered = false;
        }

        internal static void RegisterCallback(bool register)
        {
            lock (Gate)
            {
                RequireBound();
                callbackRegistered = register;
            }
        }

        internal static bool IsRunning
        {
            get
            {
                lock (Gate)
                {
                    RequireBound();
                    return running;
                }
            }
        }

        internal static void Show()
        {
            lock (Gate)
            {
                RequireBound();
                if (running)
                    return;
                running = true;
            }
            SendEvent(EventApplicationStarted);
        }

        internal static void End()
        {
            JavaObject listener;
            lock (Gate)
            {
                if (!running)
                    return;
                running = sidebarShown = false;
                destination = null;
                listener = sidebar == null ? null : sidebarListener;
                sidebar = null;
                Array.Clear(Widgets, 0, Widgets.Length);
            }
            if (listener != null)
                AndroidHost.Post(() => listener.Call("onSidebarDisconnected", "()V"));
            SendEvent(EventApplicationEnded);
        }

        internal static void StartNavigation(WayPoint target, int flags)
        {
            lock (Gate)
            {
                RequireRunning();
                if (refusal != null)
                {
                    var code = refusal.Value;
                    refusal = null;
                    throw new JavaThrow(new NavigationException(code));
                }
                destination = target;
            }
            if ((flags & MessageRouteEnable) != 0)
                SendEvent(EventRouteComputed);
        }

        internal static void ShowMessage(string text)
        {
            lock (Gate)
            {
                RequireRunning();
                message = text;
            }
        }

        static void SendEvent(int code)
        {
            JavaObject listener;
            lock (Gate)
                listener = callbackRegistered ? callback : null;
            if (listener != null)
                AndroidHost.Post(() => listener.Call("onEvent", "(ILjava/lang/String;)V", code, string.Empty));
        }

        static void RequireBound()
        {
            if (!bound)
                throw new JavaThrow(new JavaExceptionObject("java.lang.IllegalStateException: the navigation service is not connected"));
        }

        static void RequireRunning()
        {
            RequireBound();
            if (!running)
                throw new JavaThrow(new JavaExceptionObject("java.lang.IllegalStateException: the navigation application is not running"));
        }

        // ---- the sidebar library's side (SidebarConnection, Sidebar) ----

        internal static void ConnectSidebar(NaviType type, JavaObject listener)
        {
            ConnectionResult result;
            Sidebar connected;
            lock (Gate)
            {
                sidebarListener = listener;
                sidebarType = type;
                sidebar = running ? new Sidebar() : null;
                connected = sidebar;
                result = new ConnectionResult(running, running ? null : "The navigation application is not running.");
            }
            AndroidHost.Post(() => listener.Call("onSidebarConnected",
                "(Lcom/cyradex/sidebar/SidebarConnection$ConnectionResult;Lcom/cyradex/sidebar/Sidebar;)V", result, connected));
        }

        internal static void ShowSidebar(Sidebar shown, bool show)
        {
            lock (Gate)
            {
                if (shown == sidebar)
                    sidebarShown = show;
            }
        }

        /// <summary>Sidebar.setWidget: a widget at a free position, or null to clear it; Sidebar.RESULT_* codes.</summary>
        internal static int SetWidget(Sidebar target, int position, Widget widget)
        {
            lock (Gate)
            {
                if (target != sidebar || position < 0 || position >= Widgets.Length)
                    return -1;
                if (widget != null && Widgets[position] != null && Widgets[position] != widget)
                    return -2;
                if (widget != null && Widgets.Any(w => w != null && w != widget && w.Tag == widget.Tag))
                    return -3;
                Widgets[position] = widget;
                return 0;
            }
        }
    }
}
