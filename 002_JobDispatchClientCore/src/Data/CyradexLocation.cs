#region Using Directives

using System;
using JobDispatch.Client.Core.Utils;

#endregion

namespace JobDispatch.Client.Core.Data
{
    /// <summary>
    ///     Cyradex location is used by Cyradex and doesn't allow extensions, that's the reason we're
    ///     creating simple wrapper class for it. It is used for Cyradex Engine specific location,
    ///     for general location class use Geolocation.
    /// </summary>
    public class CyradexLocation
    {
        public int Latitude
        {
            get;
            private set;
        }

        public int Longitude
        {
            get;
            private set;
        }

        public DateTime Date
        {
            get;
            private set;
        }

        public float Accuracy
        {
            get;
            private set;
        }

        public float Speed
        {
            get;
            private set;
        }

        public float Bearing
        {
            get;
            private set;
        }

        public int Provider
        {
            get;
            private set;
        }

        /// <summary>
        /// Properties are set only here, so an instance does not change after construction.
        /// Latitude comes before longitude here, unlike GeocoderUtils.GetAddressFromLocation.
        /// </summary>
        public CyradexLocation(int latitude, int longitude, DateTime date, float accuracy, float speed, float bearing, int provider)
        {
            this.Provider = provider;
            this.Bearing = bearing;
            this.Latitude = latitude;
            this.Longitude = longitude;
            this.Date = date;
            this.Accuracy = accuracy;
            this.Speed = speed;
        }
    }
}
