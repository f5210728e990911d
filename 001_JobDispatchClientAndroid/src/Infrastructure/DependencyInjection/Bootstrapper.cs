/*
 * Creates a Unity container and registers the Android implementations of the platform services. It
 * then passes the container to UnityContainerBuilder.Instance.RegisterTypesForApp, with Debug
 * taken from the app's Debuggable flag. RegisterTypes returns nothing, so other code reaches the
 * container only through whatever RegisterTypesForApp does with it.
 */
using Android.Content;
using Android.Content.PM;
using JobDispatch.Client.Android.Infrastructure.Services;
using JobDispatch.Client.Android.NavigationSidebar;
using JobDispatch.Client.Core.Infrastructure;
using JobDispatch.Client.Core.Services;
using Microsoft.Practices.Unity;

namespace JobDispatch.Client.Android.Infrastructure.DependencyInjection
{
    public class Bootstrapper
    {
        public static void RegisterTypes(Context context)
        {
            var container = new UnityContainer();
            // RegisterType without a lifetime manager gives a new instance on each resolve.
            container.RegisterType<ILocationService, LocationService>();
            container.RegisterType<IBarcodeScannerService, BarcodeScannerService>();
            container.RegisterType<IAndroidDeviceInfoService, AndroidDeviceInfoService>();
            container.RegisterType<IValidationService, ValidationService>();
            container.RegisterType<ISidebarService, SidebarService>();
            container.RegisterType<Navigation.INavigationService, Navigation.NavigationService>();
            
            // Bitwise test on the application's flags. The two branches differ only in the Debug
            // value.
            if ((context.ApplicationInfo.Flags & ApplicationInfoFlags.Debuggable) == ApplicationInfoFlags.Debuggable)
            {
                UnityContainerBuilder.Instance.RegisterTypesForApp(container, new UnityContainerBuilderSetup() { ApplicationType = ApplicationTypeEnum.Core, Debug = true });
            }
            else
            {
                UnityContainerBuilder.Instance.RegisterTypesForApp(container, new UnityContainerBuilderSetup() { ApplicationType = ApplicationTypeEnum.Core, Debug = false });
            } 
        }
    }
}
