/*
 * Tracks the device position through Android's LocationManager and turns each accepted location
 * into saved positions. The service registers itself as listener on every provider, using a
 * minimum time and distance chosen once in the constructor from
 * UserConfiguration.PositionAccuracy. A location that passes the distance filter in
 * OnLocationChanged becomes the static _lastValidLocation. While a user is logged in and tracking
 * is on, it is also saved through IPositionService with the current session id and the in-progress
 * jobs. GetLocation reads that same static location and falls back to the providers' last known
 * locations. PositionTracking, DisposeLocationService and the provider callbacks start or stop the
 * registration.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using JobDispatch.Client.Core;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;
using Rms.Models.Enums;
using UserConfiguration = JobDispatch.Client.Core.UserConfiguration;

namespace JobDispatch.Client.Android.Infrastructure.Services
{
    public class LocationService : Activity, ILocationService, ILocationListener
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Location.Time counts milliseconds since this date, so adding it gives the reading's
        /// time; for example 90000 ms becomes 1970-01-01 00:01:30.
        /// </summary>
        private readonly DateTime _unixStartDate = new DateTime(1970, 1, 1);
        /// <summary>
        /// Fetched lazily by InitLocationManager and set back to null by DisposeLocationService, so
        /// any later call looks it up again.
        /// </summary>
        LocationManager _locationManager = null;
        private readonly IJobService _jobService;
        private readonly IPositionService _positionService;
        private readonly Context _context;

        /// <summary>
        /// These defaults equal accuracy level 0 and are replaced by ConfigurePositionAccuracy;
        /// half of this distance is also the rejection threshold in OnLocationChanged.
        /// </summary>
        private float _locationMinDistance = 20; // [meters]
        private long _locationMinTime = 2 * 1000; // [ms] 

        /// <summary>
        /// Passed to RequestLocationUpdates so listener callbacks are delivered on the
        /// application's main thread.
        /// </summary>
        private readonly Looper _mainLooper;
        /// <summary>
        /// Static, so the last accepted location is shared by every instance and survives
        /// DisposeLocationService; GetLocation and the distance filter both read it.
        /// </summary>
        private static Location _lastValidLocation;

        /// <summary>
        /// Taken from the incremented UserConfiguration.Instance.SessionId in PositionTracking and
        /// stamped on every saved Position.
        /// </summary>
        private int _currentSessionId;

        /// <summary>
        /// In this case as my logout and login doesn't create new service I need parameter userId.
        /// </summary>
        private long _userId;
        
        
        /// <summary>
        /// Both services are resolved from App.Container, so the container must be populated before
        /// this runs.
        /// </summary>
        public LocationService(Context context)
        {
            Log.Info("Location Service creating ...");
            _jobService = App.Container.Resolve<IJobService>();
            _positionService = App.Container.Resolve<IPositionService>();
            _context = context;
            _mainLooper = context.MainLooper;

            InitLocationManager();
            ConfigurePositionAccuracy();
        }

        /// <summary>
        /// Returns true at once when a manager is already held; otherwise it looks one up and
        /// returns false only if that lookup throws.
        /// </summary>
        private bool InitLocationManager()
        {
            if (_locationManager == null)
            {
                try
                {
                    // "location" is the name Android uses for the location system service; the as
                    // cast gives null if the returned object is not a LocationManager.
                    _locationManager = _context.GetSystemService("location") as LocationManager;
                    Log.Info("Location Service successfully created.");
                    return true;
                }
                catch (Exception ex)
                {
                    Log.ErrorFormat("Location manager missing from unknown reason! Error: {0}", ex);
                    return false;
                }
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Maps the accuracy level to update parameters: 0 gives 2 s and 20 m, 1 gives 10 s and 20
        /// m, 2 gives 60 s and 40 m, and any other value logs a warning and uses level 0. Called
        /// only from the constructor here, so a changed setting needs a new instance.
        /// </summary>
        private void ConfigurePositionAccuracy()
        {
            var positionAccuracy = UserConfiguration.Instance.PositionAccuracy;
            switch (positionAccuracy)
            {
                case 0:
                    _locationMinTime = 2000L;
                    _locationMinDistance = 20;
                    break;
                case 1:
                    _locationMinTime = 10000L;
                    _locationMinDistance = 20;
                    break;
                case 2:
                    _locationMinTime = 60000L;
                    _locationMinDistance = 40;
                    break;
                default:
                    Log.WarnFormat("Unknown value in preferences for position accuracy: {0}. Default value used instead.", positionAccuracy);
                    _locationMinTime = 2000L;
                    _locationMinDistance = 20;
                    break;
            }
            Log.InfoFormat("Min Time for RequestLocationUpdates is configured to: {0} ms and {1} meters.", _locationMinTime, _locationMinDistance);
        }

        #region ILocationService

        //#### Business logic #####

        public bool PositionTracking(bool enable)
        {
            // Every call, whether enabling or disabling, advances the shared counter; for example
            // SessionId 4 becomes 5, and positions saved afterwards carry 5.
            _currentSessionId = ++UserConfiguration.Instance.SessionId;
            if (enable)
            {
                Log.InfoFormat("Enabling position tracking {0}", _currentSessionId);
                RequestLocation();
            }
            else
            {
                try
                {
                    Log.InfoFormat("Disabling position tracking.");
                    // Unlike DisposeLocationService, disabling keeps the manager, so enabling
                    // again needs no new lookup.
                    bool isLocationManagerReady = InitLocationManager();
                    if (isLocationManagerReady)
                    {
                        _locationManager.RemoveUpdates(this);
                    }
                    Log.Info("Location service stopped.");
                }
                catch (Exception e)
                {
                    Log.ErrorFormat("Exception during stopping location service: {0}", e.ToString());
                }
            }
            // Returns true whether enabling or disabling, even when stopping throws.
            return true;
        }

        /// <summary>
        /// Returns null when no fix has been received and no provider has a last known location.
        /// Coordinates are converted with CyradexProjection before being handed on.
        /// </summary>
        public CyradexLocation GetLocation()
        {
            // It may happen that _lastValidLocation is null. It means Android OS had no opportunity to detect 
            // location from cell tower (and GPS is probably disabled). Then try again request GetLocation() 
            if (_lastValidLocation == null)
            {
                // If no provider has a last known location this also starts live updates, so a
                // later call may succeed even though this one returns null.
                GetLastLocation();
            }

            // Latitude and longitude go through CyradexProjection, the epoch milliseconds become a
            // DateTime and the provider name becomes the integer of UserPositionProviderEnum.
            var location = (_lastValidLocation == null)
                ? null
                : new CyradexLocation(
                    CyradexProjection.ToCyradex(_lastValidLocation.Latitude), 
                    CyradexProjection.ToCyradex(_lastValidLocation.Longitude), 
                    _unixStartDate.AddMilliseconds(_lastValidLocation.Time), 
                    _lastValidLocation.Accuracy, 
                    _lastValidLocation.Speed, 
                    _lastValidLocation.Bearing,
                    (int)ConvertProvider(_lastValidLocation.Provider)
                );
            if (location != null)
            {
                Log.InfoFormat("Returns Location: longitude:{0}, latitude:{1}, accuracy:{2}, speed:{3}, date:{4}",
                    location.Longitude, location.Latitude, location.Accuracy, location.Speed,
                    location.Date.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            }
            else
            {
                Log.Warn("No location detected despite to detecting location from Network Provider.");
            }
            return location;
        }

        #endregion//ILocationService

        /// <summary>
        /// Stops updates and drops the manager; _lastValidLocation is static and kept, so
        /// GetLocation can still return the old location.
        /// </summary>
        public void DisposeLocationService()
        {
            try
            {
                Log.InfoFormat("Disabling position tracking...");
                bool isLocationManagerReady = InitLocationManager();
                if (isLocationManagerReady)
                {
                    _locationManager.RemoveUpdates(this);
                    _locationManager = null;
                }
                Log.Info("Location service stopped.");
            }
            catch (Exception e)
            {
                Log.ErrorFormat("Exception during stopping location service: {0}", e.ToString());
            }
        }

        private void RequestLocation()
        {
            try
            {
                if (InitLocationManager())
                {
                    // Removing every registration for this listener first means each call starts
                    // clean and uses the current minimum time and distance.
                    _locationManager.RemoveUpdates(this);
                    // Passing false lists disabled providers as well as enabled ones, and each of
                    // them gets a registration.
                    var providers = _locationManager.GetProviders(false);
                    foreach (var provider in providers)
                    {
                        _locationManager.RequestLocationUpdates(provider, _locationMinTime,
                            _locationMinDistance, this, _mainLooper);
                        Log.InfoFormat("Location provider: '{0}' enabled.", provider);
                    }
                }
                else
                {
                    Log.Error("RequestLocation - _locationManager is null");
                }
            }
            catch (Exception e)
            {
                Log.ErrorFormat("Exception during starting location service: {0}", e.ToString());
            }
        }

        /// <summary>
        /// Allow to get last known position from location providers.
        /// </summary>
        private void GetLastLocation()
        {
            Log.Info("Detecting Actual Position from Network =>");
            if (InitLocationManager())
            {
                // Takes the first provider in list order that has a last known location and stops
                // there; unlike RequestLocation, no exception is caught here.
                var probableLocationProviders = _locationManager.GetProviders(false);
                foreach (var provider in probableLocationProviders)
                {
                    var lastKnownPosition = _locationManager.GetLastKnownLocation(provider);
                    if (lastKnownPosition == null)
                    {
                        Log.InfoFormat("LastKnownPosition doesn't exist from {0} Provider.", provider);
                    }
                    else
                    {
                        _lastValidLocation = lastKnownPosition;
                        break;
                    }
                }
            }
            if (_lastValidLocation != null)
            {
                Log.InfoFormat("LastKnownPosition (only info) from Network Provider: longitude:{0}, latitude:{1}, accuracy:{2}, speed:{3}, date:{4}", 
                    _lastValidLocation.Longitude, _lastValidLocation.Latitude, _lastValidLocation.Accuracy, _lastValidLocation.Speed,
                    _unixStartDate.AddMilliseconds(_lastValidLocation.Time).ToString("yyyy-MM-dd HH:mm:ss.fff"));
            }
            else
            {
                // No provider had a cached location, so live updates are requested instead.
                RequestLocation();
            }
        }

        #region ILocationListener

        public void OnLocationChanged(Location location)
        {
            // The user id is reread for every location, so a login change takes effect without
            // creating a new service.
            _userId = Core.Configuration.Instance.LastLoginId;

            Log.InfoFormat(
                "New Location received: Provider:'{0}', Latitude:{1}, Longitude:{2}, Accuracy:{3}, Speed:{4}, Bearing:{5}, Provider:{6}, Date:{7} for User:{8}.",
                location.Provider, location.Latitude, location.Longitude, location.Accuracy, location.Speed, location.Bearing, location.Provider,
                _unixStartDate.AddMilliseconds(location.Time).ToString("yyyy-MM-dd HH:mm:ss.fff"), _userId);

            // With no previous location there is nothing to compare, so the first one always
            // passes the filter.
            if (_lastValidLocation != null)
            {
                //get calculated distance between old and new location
                var distance = location.DistanceTo(_lastValidLocation);
                // Locations closer than half the minimum distance to the last accepted one are
                // dropped; with 20 m, a location 8 m away is rejected and one 12 m away passes.
                if (distance < _locationMinDistance/2)
                {
                    Log.InfoFormat("Star detection: location is rejected. Star detection distance is {0} meters.", distance / 2);
                    return;
                }
            }

            // Without a logged-in user (id 0 or below) the location is neither stored nor saved,
            // so it cannot become the reference for the distance filter.
            if (_userId > 0)
            {
                _lastValidLocation = location;
                Log.Info("New location is more precise than previous one. Prepared for sending to server.");

                // The location is already stored as reference even when tracking is off or the
                // user is logged out; only saving is skipped.
                if (UserConfiguration.Instance.TrackingPosition && 
                    UserConfiguration.Instance.UserStatus != UserStatusEnum.Logedout)
                {
                    try
                    {
                        // Android reports speed in m/s; multiplying by 3.6 gives km/h, so 10 m/s
                        // becomes 36. A value of -1 marks speed or bearing as unavailable.
                        var speed = -1f;
                        if (location.HasSpeed)
                            speed = location.Speed*3.6f;
                        var bearing = -1f;
                        if (location.HasBearing)
                            bearing = location.Bearing;
                        // Jobs are split by the sign of JobId; a job with JobId 0 falls into
                        // neither list.
                        var jobs = _jobService.GetJobsInProgress(_userId);
                        var validJobs = jobs.Where(j => j.JobId > 0).ToList();
                        var tempJobs = jobs.Where(j => j.JobId < 0).ToList();

                        // Send valid jobs
                        if (validJobs.Any())
                        {
                            // All positive ids share one Position with a comma-joined list and a
                            // temporary id of 0; jobs 12 and 15 give "12,15".
                            var jobIdsString = string.Join(",", validJobs.Select(job => job.JobId));
                            var position = new Position(location.Longitude, location.Latitude, location.Accuracy, speed, bearing, (int) ConvertProvider(location.Provider), _currentSessionId, jobIdsString, 0, _userId);
                            _positionService.SavePosition(position);
                        }

                        // Send temporary tasks
                        if (tempJobs.Any())
                        {
                            // Each negative id gets its own Position with an empty id list, so
                            // jobs 12, 15 and -3 produce two saves in total.
                            foreach (var job in tempJobs)
                            {
                                var tempJobPosition = new Position(location.Longitude, location.Latitude, location.Accuracy, speed, bearing, (int)ConvertProvider(location.Provider), _currentSessionId, string.Empty, job.JobId, _userId);
                                _positionService.SavePosition(tempJobPosition);
                            }
                        }

                        // When no job has a non-zero id, one Position without jobs is saved so the
                        // track continues.
                        if (!validJobs.Any() && !tempJobs.Any())
                        {
                            var noJobsPosition = new Position(location.Longitude, location.Latitude, location.Accuracy, speed, bearing, (int)ConvertProvider(location.Provider), _currentSessionId, string.Empty, 0, _userId);
                            _positionService.SavePosition(noJobsPosition);
                        }
                    }
                    catch (Exception exc)
                    {
                        // A failing save is only logged; _lastValidLocation already holds the new
                        // location.
                        Log.ErrorFormat("Exception in OnLocationChanged(). {0}", exc.Message);
                    }
                }
            }
            else
            {
                Log.Warn("User is -1 location processing rejected.");
            }
        }

        /// <summary>
        /// Maps the LocationManager provider names gps, network and passive; any other name, or
        /// null, yields None after a warning.
        /// </summary>
        private UserPositionProviderEnum ConvertProvider(string provider)
        {
            switch (provider)
            {
                case "gps":
                    return UserPositionProviderEnum.Gps;
                case "network":
                    return UserPositionProviderEnum.Network;
                case "passive":
                    return UserPositionProviderEnum.Passive;
                default:
                    Log.WarnFormat("Unsupported location provider: {0}", provider ?? "null");
                    return UserPositionProviderEnum.None;
            }
        }

        public void OnProviderDisabled(string provider)
        {
            Log.InfoFormat("Location provider {0} disabled.", provider);
        }

        public void OnProviderEnabled(string provider)
        {
            Log.InfoFormat("Location provider {0} enabled.", provider);
            // A provider turning on re-registers all providers so it starts delivering locations.
            RequestLocation();
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
            Log.InfoFormat("Location provider {0} status changed to {1}.", provider, status.ToString());
            // Status changes also re-register every provider with the current parameters.
            RequestLocation();
        }

        #endregion//ILocationListener
    }
}
