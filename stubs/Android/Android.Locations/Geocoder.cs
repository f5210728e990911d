// Stand-in of android.location.Geocoder (Mono.Android): reverse geocoding is a network service that the stand-in phone
// lacks unless the host is given one (AndroidHost.ReverseGeocoder); without it the call fails as Android's does
// ("Service not Available").
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Android.Locations
{
    public sealed class Geocoder : Java.Lang.Object
    {
        public Geocoder(Context context)
        {
        }

        public IList<Address> GetFromLocation(double latitude, double longitude, int maxResults)
        {
            if (latitude < -90 || latitude > 90)
            {
                throw new System.ArgumentException("latitude == " + latitude);
            }
            if (longitude < -180 || longitude > 180)
            {
                throw new System.ArgumentException("longitude == " + longitude);
            }
            var geocoder = AndroidHost.ReverseGeocoder;
            if (geocoder == null)
            {
                throw new Java.IO.IOException("Service not Available");
            }
            var result = new List<Address>();
            foreach (var lines in geocoder(latitude, longitude))
            {
                if (result.Count == maxResults)
                {
                    break;
                }
                result.Add(new Address(lines, latitude, longitude));
            }
            return result;
        }
    }
}
