/*
 * Detects whether known navigation apps are installed by asking the Android package manager for
 * each package name. IsAnyPackageInstalled reads three names from the app settings resolved
 * through the Unity container and checks them in order, stopping at the first one found.
 * IsPackageInstalled treats any exception from the lookup as meaning the package is not installed.
 */
#region Using Directives

using System;
using System.Reflection;
using Android.Content;
using JobDispatch.Client.Core.Infrastructure;
using JobDispatch.Client.Core.Settings;
using Microsoft.Practices.Unity;

#endregion

namespace JobDispatch.Client.Core.Utils
{
    public class PackageUtils
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        #region Public Methods

        /// <summary>
        ///     Check if any of the Cyradex packages are installed on device.
        /// </summary>
        /// <returns></returns>
        public static bool IsAnyPackageInstalled(Context context)
        {
            // IAppSettings must already be registered in the container before this method is
            // called.
            var appSettings = UnityContainerBuilder.Instance.Container.Resolve<IAppSettings>();

            if (IsPackageInstalled(appSettings.TaxiNavi, context))
            {
                return true;
            }

            if (IsPackageInstalled(appSettings.TruckNavi, context))
            {
                return true;
            }

            if (IsPackageInstalled(appSettings.FleetNavi, context))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Checks if the package with the given name is installed on the device.
        /// </summary>
        /// <param name="packagename"></param>
        /// <param name="context"></param>
        public static bool IsPackageInstalled(string packagename, Context context)
        {
            var pm = context.PackageManager;
            try
            {
                // Only whether package info exists matters. A missing package throws
                // NameNotFoundException, which is logged, while any other exception returns false
                // without logging.
                pm.GetPackageInfo(packagename, Android.Content.PM.PackageInfoFlags.Activities);
                return true;
            }
            catch (Android.Content.PM.PackageManager.NameNotFoundException ex)
            {
                Log.Error(ex.ToString());
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion
    }
}
