// Stand-in of android.content.ComponentName (Mono.Android): names an app component (package and class).
using System;

namespace Android.Content
{
    public sealed class ComponentName : Java.Lang.Object, Android.OS.IParcelable
    {
        public ComponentName(string packageName, string className)
        {
            PackageName = packageName;
            ClassName = className;
        }

        /// <summary>
        /// A null context takes the host's package name here, while Android throws.
        /// </summary>
        public ComponentName(Context context, Type type) : this(context?.PackageName ?? Android.App.AndroidHost.PackageName, type.FullName)
        {
            Type = type;
        }

        public string PackageName { get; }

        public string ClassName { get; }

        /// <summary>Stand-in only: the managed class of the component, when known.</summary>
        public Type Type { get; }

        public string FlattenToString() => PackageName + "/" + ClassName;

        public override bool Equals(object obj) => obj is ComponentName other && other.PackageName == PackageName && other.ClassName == ClassName;

        public override int GetHashCode() => (PackageName + "/" + ClassName).GetHashCode();

        public override string ToString() => "ComponentInfo{" + FlattenToString() + "}";
    }
}
