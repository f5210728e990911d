using System;
using System.Reflection;
using Android.Content;
using JobDispatch.Client.Core.Settings;
using Com.Cyradex.Sdk.Remoteapi;
using Com.Cyradex.Sidebar;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;
using Java.Lang;

namespace JobDispatch.Client.Android.Infrastructure.ElviTix
{
    /// <summary>
    /// Cyradex library initializer. Handles truck/fleet/taxi navi initialization depending on which navigation is installed on the system
    /// </summary>
    public class ElviTixInitializer
    {
        private readonly Context _context;
        private readonly IApiCallback _sdkApiCallback;
        private IAppSettings _appSettings;
        static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        public ElviTixInitializer(Context context, IApiCallback sdkApiCallback)
        {
            _context = context;
            _sdkApiCallback = sdkApiCallback;
            _appSettings = App.Container.Resolve<IAppSettings>();
        }

        /// <summary>
        /// Tries truck, then fleet, then taxi navigation and binds only the first one installed;
        /// returns null when none is installed.
        /// </summary>
        public Sidebar.NaviType Init()
        {
            Log.InfoFormat("Initializing ElviTix ...");

            Sidebar.NaviType resultType = null;
            Api cyradexApi = null;
            if (PackageUtils.IsPackageInstalled(_appSettings.TruckNavi, _context))
            {
                cyradexApi = Api.Init(_context, _appSettings.TruckNavi, $"{_appSettings.TruckNavi}.CyradexService", _sdkApiCallback);
                resultType = Sidebar.NaviType.Truck;
                Log.InfoFormat("TRUCK NAVI SDK Initialized ...");
            }

            // The cyradexApi null check keeps a later package from replacing an API already bound to
            // an earlier one.
            if (cyradexApi == null && PackageUtils.IsPackageInstalled(_appSettings.FleetNavi, _context))
            {
                cyradexApi = Api.Init(_context, _appSettings.FleetNavi, $"{_appSettings.FleetNavi}.CyradexService", _sdkApiCallback);
                resultType = Sidebar.NaviType.Fleet;
                Log.InfoFormat("FLEET NAVI SDK Initialized ...");
            }

            if (cyradexApi == null && PackageUtils.IsPackageInstalled(_appSettings.TaxiNavi, _context))
            {
                cyradexApi = Api.Init(_context, _appSettings.TaxiNavi, $"{_appSettings.TaxiNavi}.CyradexService", _sdkApiCallback);
                resultType = Sidebar.NaviType.Taxi;
                Log.InfoFormat("TAXI NAVI SDK Initialized ElviTix ...");
            }

            if (cyradexApi != null)
            {
                try
                {
                    // Connect goes through Api.Instance, not cyradexApi; a failure is only logged,
                    // and the navigation type is still returned as if connected.
                    Api.Instance.Connect();
                }
                catch (System.Exception)
                {
                    Log.InfoFormat("Exception during ElviTix Initializing.");
                }
            }


            return resultType;
        }
    }
}
