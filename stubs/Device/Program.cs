// Stand-in of the phone (no Android counterpart): boots the app on the Android stand-in as Android would, then reads
// the user's commands from stdin, one a line ("help" lists them), and prints what each did, closing with a line ">".
//   dotnet run --project stubs/Device -- --sdcard DIR
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Views;

namespace Device
{
    public static class Program
    {
        /// <summary>The line printed after each command's answer (and once the phone has booted).</summary>
        public const string EndMarker = ">";

        /// <summary>The app's assembly, as its package names it.</summary>
        const string AppAssemblyName = "JobDispatch.Client.Android";

        const string DefaultSignature = "120,260 200,180 280,300 360,170 440,280;480,220 640,230";

        const string Help =
            "commands:\n" +
            "  screen                     the front screen: activity, title, views, lists, dialogs, menu, toasts\n" +
            "  tap ID|TEXT                tap a shown view\n" +
            "  longtap ID|TEXT            hold a finger on a shown view\n" +
            "  longtap LIST POS           hold a finger on a row of a list\n" +
            "  type ID TEXT               put the text into a text field\n" +
            "  enter ID                   the keyboard's Done key in a text field\n" +
            "  item LIST POS              tap a row of a list or spinner (rows as screen numbers them)\n" +
            "  swipe ID [back]            swipe a pager to its next (previous) page, open (close) a drawer\n" +
            "  menu ID|TITLE|home         press an item of the options menu\n" +
            "  dialog BUTTON|ITEM         press a button or item of the newest dialog\n" +
            "  back                       the Back key\n" +
            "  launch                     tap the app's launcher icon\n" +
            "  notifications              the status bar, newest first\n" +
            "  notification N [dismiss]   open (or swipe away) notification N\n" +
            "  gps LAT LON                a GPS fix\n" +
            "  scan VALUE                 hold a barcode to the open scanner\n" +
            "  pick FILE                  choose a file in the open camera or gallery\n" +
            "  sign [STROKES]             sign on the shown pad (strokes 'x,y x,y;x,y ...')\n" +
            "  network on|off             the phone's network\n" +
            "  install PKG [VERSION]      install a package\n" +
            "  uninstall PKG              remove a package\n" +
            "  navi [press WIDGET BUTTON] the navigation app's state (press a sidebar widget's button)\n" +
            "  wait MS                    let MS milliseconds pass\n" +
            "  clock MS                   move the phone's clock on MS milliseconds (alarms come due)\n" +
            "  quit";

        static readonly Queue<Exception> Crashes = new Queue<Exception>();

        public static int Main(string[] args)
        {
            string sdcard = null;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--sdcard")
                {
                    sdcard = args[i + 1];
                }
            }
            if (sdcard == null)
            {
                Console.Error.WriteLine("usage: Device --sdcard DIR");
                return 2;
            }

            AndroidHost.Crashed += exception =>
            {
                lock (Crashes) Crashes.Enqueue(exception);
                Console.Error.WriteLine("FATAL EXCEPTION: main\n" + exception);
            };
            // The app's data folder lies beside the sdcard; its files/ is what SpecialFolder.Personal answers on
            // Android (the database, the log). .NET reads Personal from XDG_DOCUMENTS_DIR.
            var data = Path.GetFullPath(sdcard).TrimEnd('/') + "-data";
            Directory.CreateDirectory(Path.Combine(data, "files"));
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Path.Combine(data, "files"));
            var app = Assembly.Load(new AssemblyName(AppAssemblyName));
            AndroidHost.Boot(app, sdcard, Path.Combine(AppContext.BaseDirectory, "App"), data);
            Finish();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                if (line == "quit")
                {
                    AndroidHost.Shutdown();
                    Console.WriteLine("bye");
                    Console.Out.Flush();
                    return 0;
                }
                try
                {
                    var answer = Execute(line);
                    if (!string.IsNullOrEmpty(answer))
                    {
                        Console.WriteLine(answer.TrimEnd());
                    }
                }
                catch (Exception exception) when (exception is ArgumentException || exception is InvalidOperationException
                                                  || exception is IOException || exception is FormatException)
                {
                    Console.WriteLine("error: " + exception.Message);
                }
                Finish();
            }
            AndroidHost.Shutdown();
            return 0;
        }

        /// <summary>Waits for the UI thread to be idle, tells of the app's crashes since, and prints the end marker.</summary>
        static void Finish()
        {
            if (!AndroidHost.WaitForIdle())
            {
                Console.WriteLine("busy: the UI thread did not come idle");
            }
            lock (Crashes)
            {
                while (Crashes.Count > 0)
                {
                    var exception = Crashes.Dequeue();
                    Console.WriteLine("crash: " + exception.GetType().FullName + ": " + exception.Message.Replace("\n", " "));
                }
            }
            Console.WriteLine(EndMarker);
            Console.Out.Flush();
        }

        static string Execute(string line)
        {
            var space = line.IndexOf(' ');
            var command = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            var words = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            switch (command)
            {
                case "help":
                    return Help;
                case "screen":
                    return DeviceScreen.Dump();
                case "tap":
                    DeviceScreen.Tap(Required(rest, "tap ID"));
                    return null;
                case "longtap":
                    if (words.Length == 2 && int.TryParse(words[1], out var row))
                    {
                        DeviceScreen.LongItem(words[0], row);
                    }
                    else
                    {
                        DeviceScreen.LongTap(Required(rest, "longtap ID"));
                    }
                    return null;
                case "type":
                    DeviceScreen.Type(Required(words.FirstOrDefault(), "type ID TEXT"), rest.Substring(words[0].Length).TrimStart());
                    return null;
                case "enter":
                    DeviceScreen.Enter(Required(rest, "enter ID"));
                    return null;
                case "item":
                    DeviceScreen.Item(Required(words.FirstOrDefault(), "item LIST POS"), Number(words, 1, "item LIST POS"));
                    return null;
                case "swipe":
                    DeviceScreen.Swipe(Required(words.FirstOrDefault(), "swipe ID [back]"), words.Length < 2 || words[1] != "back");
                    return null;
                case "menu":
                    DeviceScreen.Menu(Required(rest, "menu ID"));
                    return null;
                case "dialog":
                    DeviceScreen.Dialog(Required(rest, "dialog BUTTON|ITEM"));
                    return null;
                case "back":
                    AndroidHost.Back();
                    return null;
                case "launch":
                    AndroidHost.Launch();
                    return null;
                case "notifications":
                    return Notifications();
                case "notification":
                    return Notification(Number(words, 0, "notification N [dismiss]"), words.Length > 1 && words[1] == "dismiss");
                case "gps":
                    AndroidHost.SetLocation(Coordinate(words, 0), Coordinate(words, 1));
                    return null;
                case "scan":
                    DeviceScreen.Scan(Required(rest, "scan VALUE"));
                    return null;
                case "pick":
                    AndroidHost.Pick(Path.GetFullPath(Required(rest, "pick FILE")));
                    return null;
                case "sign":
                    DeviceScreen.Sign(rest.Length > 0 ? rest : DefaultSignature);
                    return null;
                case "network":
                    if (rest != "on" && rest != "off")
                    {
                        throw new ArgumentException("usage: network on|off");
                    }
                    AndroidHost.SetNetwork(rest == "on");
                    return "network " + rest;
                case "install":
                    AndroidHost.Install(Required(words.FirstOrDefault(), "install PKG [VERSION]"), words.Length > 1 ? words[1] : "1.0");
                    return "installed " + words[0];
                case "uninstall":
                    AndroidHost.Uninstall(Required(rest, "uninstall PKG"));
                    return "uninstalled " + rest;
                case "navi":
                    if (words.Length > 0)
                    {
                        if (words[0] != "press" || !Navi.NavigationApp.PressButton(Number(words, 1, "navi press WIDGET BUTTON"), Number(words, 2, "navi press WIDGET BUTTON")))
                        {
                            throw new ArgumentException("The sidebar has no such widget or button: " + rest);
                        }
                        return null;
                    }
                    return Navi.NavigationApp.State;
                case "wait":
                    Thread.Sleep(Number(words, 0, "wait MS"));
                    return null;
                case "clock":
                    AndroidHost.AdvanceClock(Number(words, 0, "clock MS"));
                    return null;
                default:
                    throw new ArgumentException("Unknown command " + command + " (help lists them)");
            }
        }

        static string Notifications()
        {
            var notifications = AndroidHost.Notifications;
            if (notifications.Count == 0)
            {
                return "no notifications";
            }
            return string.Join("\n", notifications.Select((n, i) => string.Format("[{0}] {1}{2}{3}{4}", i, n.Notification,
                (n.Notification.Flags & NotificationFlags.OngoingEvent) != 0 ? " (ongoing)" : "",
                n.Notification.Sound != null ? " (sound)" : "", n.Notification.Vibrate != null ? " (vibrates)" : "")));
        }

        static string Notification(int position, bool dismiss)
        {
            var notifications = AndroidHost.Notifications;
            if (position < 0 || position >= notifications.Count)
            {
                throw new ArgumentException("No notification " + position);
            }
            var id = notifications[position].Id;
            if (dismiss ? !AndroidHost.DismissNotification(id) : !AndroidHost.OpenNotification(id))
            {
                throw new ArgumentException("Notification " + position + (dismiss ? " cannot be dismissed" : " is gone"));
            }
            return null;
        }

        static string Required(string value, string usage)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException("usage: " + usage);
            }
            return value;
        }

        static int Number(string[] words, int index, string usage)
        {
            if (index >= words.Length || !int.TryParse(words[index], NumberStyles.Integer, CultureInfo.InvariantCulture, out var number))
            {
                throw new ArgumentException("usage: " + usage);
            }
            return number;
        }

        static double Coordinate(string[] words, int index)
        {
            if (index >= words.Length || !double.TryParse(words[index], NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
            {
                throw new ArgumentException("usage: gps LAT LON");
            }
            return value;
        }
    }
}
