// Microsoft.Practices.Unity was Unity's namespace before Unity 5; the Unity 5 package keeps the
// same types under Unity, Unity.Lifetime and Unity.Injection.
global using Unity;
global using Unity.Lifetime;
global using Unity.Injection;

namespace Microsoft.Practices.Unity
{
}

// Imported by files of this library that use nothing from them.
namespace JobDispatch.Client.Core.Common
{
}

namespace JobDispatch.Client.Core.Services.Interfaces
{
}
