// Stand-in of android.content.pm.PackageManager (Mono.Android): answers from the packages installed on the
// stand-in phone (the app itself and those the Device installs) and the app's own activities.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        internal PackageManager()
        {
        }

        /// <summary>Throws NameNotFoundException for a package that is not installed.</summary>
        public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName == AndroidHost.PackageName)
            {
                return new PackageInfo { PackageName = packageName, VersionName = AndroidHost.VersionName, VersionCode = AndroidHost.VersionCode };
            }
            var installed = AndroidHost.InstalledPackages.FirstOrDefault(p => p.Key == packageName);
            if (installed.Key == null)
            {
                throw new NameNotFoundException(packageName);
            }
            return new PackageInfo { PackageName = packageName, VersionName = installed.Value };
        }

        /// <summary>The app's own activities that the intent names, or whose intent filters take its action.</summary>
        public virtual IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            return AndroidHost.ResolveActivities(intent).Select(type => new ResolveInfo { ActivityType = type }).ToList();
        }

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException()
            {
            }

            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        Receivers = 2,
        Services = 4,
        MatchDefaultOnly = 65536,
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName;
        public string VersionName;
        public int VersionCode;
    }

    public class ResolveInfo : Java.Lang.Object
    {
        /// <summary>The activity class that handles the intent.</summary>
        public Type ActivityType;
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public ApplicationInfoFlags Flags;
        public string PackageName;
        public string DataDir;
    }

    [Flags]
    public enum ApplicationInfoFlags
    {
        System = 1,
        Debuggable = 2,
    }
}
