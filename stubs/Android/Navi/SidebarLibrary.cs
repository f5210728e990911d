// Stand-in of the Java side of the navigation sidebar library (package com.cyradex.sidebar), reached through JNI by
// the bindings of 004: connecting to the navigation app's sidebar and the widgets put on it (NavigationApp.cs).
using Android.Runtime;

namespace Navi
{
    [JavaClass("com/cyradex/sidebar/SidebarConnection")]
    internal sealed class SidebarConnection : JavaObject
    {
        [JavaMember("getInstance", "()Lcom/cyradex/sidebar/SidebarConnection;")]
        public static SidebarConnection GetInstance() => NavigationApp.SidebarConnection;

        /// <summary>The listener hears onSidebarConnected: with a sidebar while the navigation app runs, else with an error.</summary>
        [JavaMember("connect", "(Landroid/content/Context;Lcom/cyradex/sidebar/Sidebar$NaviType;Ljava/lang/String;Lcom/cyradex/sidebar/SidebarConnection$SidebarConnectionListener;)V")]
        public void Connect(JavaObject context, NaviType type, string clientId, JavaObject listener)
        {
            NavigationApp.ConnectSidebar(type, listener);
        }
    }

    [JavaClass("com/cyradex/sidebar/SidebarConnection$ConnectionResult")]
    internal sealed class ConnectionResult : JavaObject
    {
        public ConnectionResult(bool connected, string errorMessage)
        {
            Connected = connected;
            ErrorMessage = errorMessage;
        }

        public bool Connected { get; }

        public string ErrorMessage { get; }

        [JavaMember("isConnected", "()Z")]
        public bool IsConnected() => Connected;

        [JavaMember("getErrorMessage", "()Ljava/lang/String;")]
        public string GetErrorMessage() => ErrorMessage;
    }

    [JavaClass("com/cyradex/sidebar/Sidebar")]
    internal sealed class Sidebar : JavaObject
    {
        [JavaMember("show", "(Z)V")]
        public void Show(bool show) => NavigationApp.ShowSidebar(this, show);

        [JavaMember("setWidget", "(ILcom/cyradex/sidebar/widgets/Widget;)I")]
        public int SetWidget(int position, Widget widget) => NavigationApp.SetWidget(this, position, widget);
    }

    [JavaClass("com/cyradex/sidebar/Sidebar$NaviType", "java/lang/Enum")]
    internal sealed class NaviType : JavaEnum
    {
        [JavaMember("Truck", "Lcom/cyradex/sidebar/Sidebar$NaviType;")]
        public static readonly NaviType Truck = new NaviType("Truck");

        [JavaMember("Fleet", "Lcom/cyradex/sidebar/Sidebar$NaviType;")]
        public static readonly NaviType Fleet = new NaviType("Fleet");

        [JavaMember("Taxi", "Lcom/cyradex/sidebar/Sidebar$NaviType;")]
        public static readonly NaviType Taxi = new NaviType("Taxi");

        NaviType(string name) : base(name)
        {
        }
    }

    [JavaClass("com/cyradex/sidebar/widgets/Color", "java/lang/Enum")]
    internal sealed class Color : JavaEnum
    {
        [JavaMember("Blue", "Lcom/cyradex/sidebar/widgets/Color;")]
        public static readonly Color Blue = new Color("Blue");

        [JavaMember("Green", "Lcom/cyradex/sidebar/widgets/Color;")]
        public static readonly Color Green = new Color("Green");

        [JavaMember("Red", "Lcom/cyradex/sidebar/widgets/Color;")]
        public static readonly Color Red = new Color("Red");

        [JavaMember("Grey", "Lcom/cyradex/sidebar/widgets/Color;")]
        public static readonly Color Grey = new Color("Grey");

        Color(string name) : base(name)
        {
        }
    }

    /// <summary>A sidebar widget: its tag (unique on the sidebar) and the listener its presses go to.</summary>
    [JavaClass("com/cyradex/sidebar/widgets/Widget")]
    internal abstract class Widget : JavaObject
    {
        protected Widget(string tag)
        {
            Tag = tag;
        }

        public string Tag { get; }

        public JavaObject Listener { get; private set; }

        public abstract int ButtonCount { get; }

        [JavaMember("setOnSidebarActionListener", "(Lcom/cyradex/sidebar/widgets/Widget$OnSidebarActionListener;)V")]
        public void SetOnSidebarActionListener(JavaObject listener) => Listener = listener;
    }

    [JavaClass("com/cyradex/sidebar/widgets/TextWidget", "com/cyradex/sidebar/widgets/Widget")]
    internal sealed class TextWidget : Widget
    {
        [JavaMember("<init>", "(Ljava/lang/String;)V")]
        public TextWidget(string tag) : base(tag)
        {
        }

        [JavaMember("getText", "()Ljava/lang/String;")]
        public string GetText() => Text;

        [JavaMember("setText", "(Ljava/lang/String;)V")]
        public void SetText(string text) => Text = text;

        string Text { get; set; }

        public override int ButtonCount => 1;

        public override string ToString() => "text \"" + Text + "\"";
    }

    [JavaClass("com/cyradex/sidebar/widgets/ButtonWidget", "com/cyradex/sidebar/widgets/Widget")]
    internal sealed class ButtonWidget : Widget
    {
        readonly string[] texts = new string[2];
        readonly Color[] colors = new Color[2];

        [JavaMember("<init>", "(Ljava/lang/String;)V")]
        public ButtonWidget(string tag) : base(tag)
        {
        }

        [JavaMember("getCount", "()I")]
        public int GetCount() => Count;

        [JavaMember("setCount", "(I)V")]
        public void SetCount(int count) => Count = count;

        /// <summary>The text of button index (from 0).</summary>
        [JavaMember("setText", "(ILjava/lang/String;)V")]
        public void SetText(int index, string text) => texts[index] = text;

        [JavaMember("setBgColor", "(ILcom/cyradex/sidebar/widgets/Color;)V")]
        public void SetBgColor(int index, Color color) => colors[index] = color;

        int Count { get; set; } = 1;

        public override int ButtonCount => Count;

        public override string ToString()
        {
            var text = "buttons";
            for (int i = 0; i < Count; i++)
                text += (i > 0 ? "," : string.Empty) + " " + (i + 1) + " \"" + texts[i] + "\" " + colors[i];
            return text;
        }
    }
}
