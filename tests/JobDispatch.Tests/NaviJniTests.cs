using System;
using System.Collections.Concurrent;
using System.IO;
using Android.App;
using Com.Cyradex.Sdk.Remoteapi;
using Com.Cyradex.Sdk.Remoteapi.Model;
using Com.Cyradex.Sidebar;
using Com.Cyradex.Sidebar.Widgets;
using Navi;
using Xunit;

namespace JobDispatch.Tests
{
    /// <summary>The bindings of the navigation SDK (006) and sidebar library (004) driven through the JNI stand-in,
    /// the way the app's NavigationService and SidebarService use them.</summary>
    [Collection("Phone")]
    public class NaviJniTests : IDisposable
    {
        const string Package = "com.cyradex.truck";

        readonly string folder = Path.Combine(Path.GetTempPath(), "navijni-" + Guid.NewGuid().ToString("N"));
        readonly Client client = new Client();

        public NaviJniTests()
        {
            AndroidHost.Boot(typeof(NaviJniTests).Assembly, Path.Combine(folder, "sdcard"), null);
            NavigationApp.Reset();
            AndroidHost.Install(Package);
            Api.Init(AndroidHost.Application, Package, Package + ".CyradexService", client);
            Api.Instance.Connect();
            AndroidHost.WaitForIdle();
            Api.Instance.Show(false);
            AndroidHost.WaitForIdle();
        }

        public void Dispose()
        {
            AndroidHost.Shutdown();
            AndroidHost.Uninstall(Package);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void StartingNavigationToAWayPointAnswersRouteComputed()
        {
            ApiNavigation.StartNavigation(new WayPoint("Stop 1", 1402345, 5012345), ApiNavigation.MessageRouteEnable, false, 0);
            AndroidHost.WaitForIdle();

            Assert.Equal(new[] { "connected", "event 1010", "event 1105" }, client.Calls.ToArray());
            Assert.Contains("route: Stop 1 at 1402345, 5012345", NavigationApp.State);
        }

        [Fact]
        public void PressingASidebarButtonRaisesSidebarActionWithItsNumber()
        {
            SidebarConnection.Instance.Connect(AndroidHost.Application, Sidebar.NaviType.Truck, "YOUR_SIDEBAR_CLIENT_ID", client);
            AndroidHost.WaitForIdle();
            var widget = new ButtonWidget(Guid.NewGuid().ToString()) { Count = 2 };
            widget.SetText(0, "Start");
            widget.SetBgColor(0, Color.Green);
            widget.SetText(1, "Decline");
            widget.SetBgColor(1, Color.Red);
            int pressed = 0;
            widget.SidebarAction += (sender, args) => pressed = args.P1;

            Assert.Equal(Sidebar.ResultOk, client.Sidebar.SetWidget(3, widget));
            Assert.True(NavigationApp.PressButton(3, 2));
            AndroidHost.WaitForIdle();

            Assert.Equal(2, pressed);
        }

        class Client : Java.Lang.Object, IApiCallback, SidebarConnection.ISidebarConnectionListener
        {
            public readonly ConcurrentQueue<string> Calls = new ConcurrentQueue<string>();

            public Sidebar Sidebar;

            public void OnEvent(int p0, string p1) => Calls.Enqueue("event " + p0);

            public void OnServiceConnected()
            {
                Api.Instance.RegisterCallback();
                Calls.Enqueue("connected");
            }

            public void OnServiceDisconnected() => Calls.Enqueue("disconnected");

            public void OnSidebarConnected(SidebarConnection.ConnectionResult p0, Sidebar p1) => Sidebar = p0.IsConnected ? p1 : null;

            public void OnSidebarDisconnected() => Sidebar = null;
        }
    }
}
