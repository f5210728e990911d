// Stand-in of Mono.Android's GeneratedEnumAttribute: marks an int parameter that Java passes as a bound enum.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
