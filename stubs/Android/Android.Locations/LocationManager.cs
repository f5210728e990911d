// Stand-in of android.location.LocationManager and ILocationListener (Mono.Android): the phone has one provider,
// "gps", whose fixes come from the Device (AndroidHost.SetLocation); each listener is told on its looper, skipping
// fixes closer than its minimum distance to the last one it was told of.
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Locations
{
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        private readonly List<Registration> _registrations = new List<Registration>();
        private Location _lastKnown;

        internal LocationManager()
        {
        }

        public IList<string> GetProviders(bool enabledOnly)
        {
            // Android also lists other providers, such as passive and network, while only gps
            // exists here.
            return new List<string> { GpsProvider };
        }

        public Location GetLastKnownLocation(string provider)
        {
            lock (_registrations) return provider == GpsProvider ? _lastKnown : null;
        }

        /// <summary>
        /// This stub ignores minTime and checks no location permission, while Android throws
        /// SecurityException when the app lacks one.
        /// </summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener, Looper looper)
        {
            if (provider != GpsProvider)
            {
                throw new System.ArgumentException("provider doesn't exist: " + provider);
            }
            lock (_registrations)
            {
                _registrations.RemoveAll(r => r.Listener == listener);
                // A null looper means the main looper here, while Android calls back on the
                // calling thread's looper.
                _registrations.Add(new Registration { Listener = listener, MinDistance = minDistance, Looper = looper ?? Looper.MainLooper });
            }
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (_registrations) _registrations.RemoveAll(r => r.Listener == listener);
        }

        internal void Report(Location location)
        {
            List<Registration> told;
            lock (_registrations)
            {
                _lastKnown = location;
                told = _registrations.Where(r => r.LastTold == null || location.DistanceTo(r.LastTold) >= r.MinDistance).ToList();
                foreach (var registration in told)
                {
                    registration.LastTold = location;
                }
            }
            foreach (var registration in told)
            {
                registration.Looper.Post(() =>
                {
                    lock (_registrations)
                    {
                        if (!_registrations.Contains(registration))
                        {
                            return;
                        }
                    }
                    registration.Listener.OnLocationChanged(location);
                });
            }
        }

        private sealed class Registration
        {
            public ILocationListener Listener;
            public float MinDistance;
            public Looper Looper;
            public Location LastTold;
        }
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2,
    }
}
