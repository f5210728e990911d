// Microsoft.Practices.Unity was Unity's namespace before Unity 5; the Unity 5 package keeps the
// same types under Unity and Unity.Resolution (ParameterOverride, ParameterOverrides).
global using Unity;
global using Unity.Resolution;

using System.Linq;

namespace Microsoft.Practices.Unity
{
    /// <summary>
    /// Stand-in for the older Unity form Resolve&lt;T&gt;(ParameterOverrides) that the app calls:
    /// before Unity 5 the collection was itself an override; Unity 5 passes its members one by one.
    /// </summary>
    public static class ParameterOverridesExtensions
    {
        public static T Resolve<T>(this IUnityContainer container, ParameterOverrides overrides)
        {
            return container.Resolve<T>(overrides.Cast<ResolverOverride>().ToArray());
        }
    }
}
