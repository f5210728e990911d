// Stand-in of the Android OS itself (no Mono.Android counterpart): the in-process "phone" that boots the app and
// that the Device stand-in drives. It holds the phone's state: folders, installed packages, resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using System.Xml.Linq;

namespace Android.App
{
    public static partial class AndroidHost
    {
        private static readonly Dictionary<string, string> Packages = new Dictionary<string, string>();
        private static bool _debuggable;

        /// <summary>The folder that stands for external storage (the Device's --sdcard).</summary>
        public static string SdcardDirectory { get; private set; }

        /// <summary>The app's private data folder (files/, shared_prefs/), beside the sdcard folder.</summary>
        public static string DataDirectory { get; private set; }

        public static string PackageName { get; private set; } = "app";

        public static string VersionName { get; private set; }

        public static int VersionCode { get; private set; }

        /// <summary>The app's Application object, created first at boot.</summary>
        public static Application Application { get; private set; }

        /// <summary>The app's assembly (its activities, services, receivers and Resource class).</summary>
        public static Assembly AppAssembly { get; private set; }

        internal static Resources Resources { get; private set; } = new Resources(new ResourceTable(null, null));

        internal static PackageManager PackageManager { get; } = new PackageManager();

        internal static AssetManager Assets { get; private set; } = new AssetManager(null);

        /// <summary>The phone's own context (what ContextWrapper.BaseContext answers).</summary>
        internal static Context SystemContext { get; } = new SystemContextImpl();

        /// <summary>Packages installed besides the app, with their version names.</summary>
        public static IReadOnlyDictionary<string, string> InstalledPackages
        {
            get { lock (Packages) return new Dictionary<string, string>(Packages); }
        }

        /// <summary>
        /// Boots the phone with the app: external storage is sdcardDirectory, the app's data folder lies beside it
        /// (SDCARD-data: files/, shared_prefs/; HOME points at files/ as on Android), appDirectory holds the app's
        /// Resources/, Assets/ and Properties/AndroidManifest.xml. Creates the [Application] class, then starts the
        /// MainLauncher activity on the UI thread.
        /// </summary>
        public static void Boot(Assembly appAssembly, string sdcardDirectory, string appDirectory, string dataDirectory = null)
        {
            Shutdown();
            AppAssembly = appAssembly;
            SdcardDirectory = Path.GetFullPath(sdcardDirectory);
            Directory.CreateDirectory(SdcardDirectory);
            // A phone's external storage always has its public Downloads folder.
            Directory.CreateDirectory(Path.Combine(SdcardDirectory, Android.OS.Environment.DirectoryDownloads));
            DataDirectory = Path.GetFullPath(dataDirectory ?? SdcardDirectory.TrimEnd('/') + "-data");
            Directory.CreateDirectory(Path.Combine(DataDirectory, "files"));
            System.Environment.SetEnvironmentVariable("HOME", Path.Combine(DataDirectory, "files"));

            ReadManifest(appDirectory == null ? null : Path.Combine(appDirectory, "Properties", "AndroidManifest.xml"));
            var resourceClass = appAssembly.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("String") != null);
            Resources = new Resources(new ResourceTable(resourceClass, appDirectory == null ? null : Path.Combine(appDirectory, "Resources")));
            Assets = new AssetManager(appDirectory == null ? null : Path.Combine(appDirectory, "Assets"));
            SharedPreferences.Reset();
            LoadPhone();
            ApplicationInfo = new ApplicationInfo { PackageName = PackageName, DataDir = DataDirectory, Flags = _debuggable ? ApplicationInfoFlags.Debuggable : 0 };

            StartUiThread();
            StartSystemServices();
            RunOnUiThread(() =>
            {
                var applicationType = appAssembly.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t)
                                                                              && t.GetCustomAttribute<ApplicationAttribute>() != null);
                ApplicationLabel = applicationType?.GetCustomAttribute<ApplicationAttribute>()?.Label ?? ApplicationLabel;
                // Xamarin creates the Application through its (IntPtr, JniHandleOwnership) constructor.
                var peerConstructor = applicationType?.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null);
                Application = applicationType == null ? new Application()
                    : peerConstructor != null ? (Application)peerConstructor.Invoke(new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer })
                    : (Application)Activator.CreateInstance(applicationType, true);
                Application.OnCreate();
            });
            RestartStickyServices();
            var launcher = appAssembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            if (launcher != null)
            {
                var intent = new Intent(Application, launcher).SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher);
                intent.AddFlags(ActivityFlags.NewTask);
                Application.StartActivity(intent);
            }
        }

        /// <summary>
        /// Ends the app's process: every activity and service is destroyed, alarms dropped. Sticky services that were
        /// started stay noted in the phone's state and start again at the next Boot, as Android restarts them.
        /// </summary>
        public static void Shutdown()
        {
            if (Looper.MainLooper != null && Application != null)
            {
                try
                {
                    RunOnUiThread(() =>
                    {
                        DestroyAll();
                        DestroyAllServices();
                        Application.OnTerminate();
                    });
                }
                catch (Exception exception)
                {
                    OnUncaughtException(exception);
                }
                Looper.MainLooper.Quit();
            }
            StopAlarms();
            Application = null;
        }

        private static void ReadManifest(string path)
        {
            PackageName = AppAssembly.GetName().Name.ToLowerInvariant();
            ApplicationLabel = null;
            _debuggable = false;
            VersionName = "1.0";
            VersionCode = 1;
            if (path == null || !File.Exists(path))
            {
                return;
            }
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var manifest = XDocument.Load(path).Root;
            PackageName = (string)manifest.Attribute("package") ?? PackageName;
            VersionName = (string)manifest.Attribute(android + "versionName") ?? VersionName;
            VersionCode = int.TryParse((string)manifest.Attribute(android + "versionCode"), out var code) ? code : VersionCode;
            ApplicationLabel = (string)manifest.Element("application")?.Attribute(android + "label");
            _debuggable = (string)manifest.Element("application")?.Attribute(android + "debuggable") == "true";
        }

        /// <summary>A package is installed on the phone (what the package manager reports from now on).</summary>
        public static void Install(string packageName, string versionName = "1.0")
        {
            lock (Packages) Packages[packageName] = versionName;
            SavePhone();
        }

        public static void Uninstall(string packageName)
        {
            lock (Packages) Packages.Remove(packageName);
            SavePhone();
        }

        private sealed class SystemContextImpl : Context
        {
        }
    }
}
