// Stand-in of Mono.Android's Java.Interop.ExportAttribute: exports a managed method to Java under its name
// (the stand-in's layouts call an android:onClick handler by it).
using System;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute()
        {
        }

        public ExportAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
