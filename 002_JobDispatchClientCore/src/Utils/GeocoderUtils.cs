#region Using Directives

using System.Linq;
using System.Reflection;
using System.Text;
using Android.Content;
using Android.Locations;
using JobDispatch.Client.Core.Data;

#endregion

namespace JobDispatch.Client.Core.Utils
{
    public class GeocoderUtils
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     Synchronously gets the street address from the current device location using the GeoCoder class. This class
        ///     requires that the device have Internet connection, if this is not the case then an empty string will be returned.
        /// </summary>
        /// <returns></returns>
        public static string GetAddressFromLocation(Context context, int longitude, int latitude)
        {
            var address = string.Empty;

            try
            {
                // Stored coordinates are Cyradex integers (degrees × 100000), while Geocoder expects
                // WGS84 degrees, so 1715000 becomes 17.15.
                var longitudeWgs84 = CyradexProjection.ToWgs84(longitude);
                var latitudeWgs84 = CyradexProjection.ToWgs84(latitude);

                var geocoder = new Geocoder(context);
                // Geocoder takes latitude first, the reverse of this method's own parameter order.
                // Only one result is requested.
                var addresses = geocoder.GetFromLocation(latitudeWgs84, longitudeWgs84, 1);

                var addressItem = addresses != null ? addresses.FirstOrDefault() : null;

                if (addressItem != null)
                {
                    var sbAddress = new StringBuilder();
                    // Each line except the last is followed by a comma and a line break.
                    for (var i = 0; i <= addressItem.MaxAddressLineIndex; i++)
                    {
                        sbAddress.Append(addressItem.GetAddressLine(i));
                        if (i != addressItem.MaxAddressLineIndex)
                        {
                            sbAddress.AppendLine(",");
                        }
                    }
                    address = sbAddress.ToString();
                }
            }
            catch
            {
                // Any exception is swallowed here, so the caller gets the empty string.
                Log.Info("GetAddressFromLocation - Current device location is not available.");
            }
            return address;
        }
    }
}
