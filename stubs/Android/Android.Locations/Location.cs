// Stand-in of android.location.Location (Mono.Android): a fix; DistanceTo is the great-circle distance in metres.
using System;

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider)
        {
            Provider = provider;
        }

        public string Provider { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public float Accuracy { get; set; }
        public long Time { get; set; }

        private float _bearing;
        private float _speed;

        public bool HasBearing { get; private set; }
        public bool HasSpeed { get; private set; }

        public float Bearing
        {
            get => _bearing;
            // The bearing is kept as given here, while Android wraps it into [0, 360).
            set { _bearing = value; HasBearing = true; }
        }

        public float Speed
        {
            get => _speed;
            set { _speed = value; HasSpeed = true; }
        }

        public float DistanceTo(Location dest)
        {
            // This stub uses the haversine formula on a sphere, while Android measures on the
            // WGS84 ellipsoid, so the results differ slightly.
            const double EarthRadius = 6371008.8;
            var lat1 = Latitude * Math.PI / 180;
            var lat2 = dest.Latitude * Math.PI / 180;
            var dLat = lat2 - lat1;
            var dLon = (dest.Longitude - Longitude) * Math.PI / 180;
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return (float)(EarthRadius * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)));
        }
    }
}
