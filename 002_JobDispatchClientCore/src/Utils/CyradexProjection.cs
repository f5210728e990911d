/*
 * Converts coordinates between three forms: WGS84 degrees, Cyradex integers (degrees × 100000) and
 * Epsg900913 spherical-Mercator metres, and measures distances between points. Conversions between
 * Cyradex and Epsg900913 pass through WGS84 degrees, so each pair of methods is built from ToWgs84
 * or ToCyradex plus one Mercator formula. The IsValid methods combine a range check against the
 * constants with a trial conversion, and report false if either one fails. All members are static
 * and keep no state, so calls may come in any order.
 */
#region Using Directives

using System;

#endregion

namespace JobDispatch.Client.Core.Utils
{
    /// <summary>
    /// The Cyradex format is WGS84 degrees × 100000 stored as Int32, so 48.14816 becomes 4814816.
    /// ±180 becomes ±18000000, well inside Int32.
    /// </summary>
    public static class CyradexProjection
    {
        #region Constants

        /// <summary>
        /// The cast is evaluated at compile time from the Double multiplier.
        /// </summary>
        public const Int32 MAX_CYRADEX_LONGITUDE = (Int32)(180 * CyradexPositionMultiplier);
        public const Int32 MIN_CYRADEX_LONGITUDE = (Int32)(-180 * CyradexPositionMultiplier);

        /// <summary>
        /// Latitude covers half the longitude range, ±9000000 Cyradex units for ±90 degrees.
        /// </summary>
        public const Int32 MAX_CYRADEX_LATITUDE = (Int32)(90 * CyradexPositionMultiplier);
        public const Int32 MIN_CYRADEX_LATITUDE = (Int32)(-90 * CyradexPositionMultiplier);

        public const Int32 MAX_WGS84_LONGITUDE = 180;
        public const Int32 MIN_WGS84_LONGITUDE = -180;

        public const Int32 MAX_WGS84_LATITUDE = 90;
        public const Int32 MIN_WGS84_LATITUDE = -90;

        /// <summary>
        ///     Maximum longitude in the Epsg900913 format.
        /// </summary>
        public const Double MAX_TOMTOM_LONGITUDE = 20037508.3500000;

        /// <summary>
        ///     Minimum longitude in the Epsg900913 format.
        /// </summary>
        public const Double MIN_TOMTOM_LONGITUDE = MAX_TOMTOM_LONGITUDE * -1;

        /// <summary>
        ///     Maximum latitude in the Epsg900913 format.
        /// </summary>
        public const Double MAX_TOMTOM_LATITUDE = 238107903.89;

        /// <summary>
        ///     Minimal latitude in the Epsg900913 format.
        /// </summary>
        public const Double MIN_TOMTOM_LATITUDE = MAX_TOMTOM_LATITUDE * -1;

        /// <summary>
        /// Declared as Double so that ToWgs84 divides in floating point; 4814816 / 100000 gives
        /// 48.14816 rather than 48.
        /// </summary>
        public const Double CyradexPositionMultiplier = 100000;

        /// <summary>
        /// Epsg900913 x at longitude 180. The forward and reverse longitude and latitude formulas
        /// all scale by this one constant, so round trips agree.
        /// </summary>
        private const Double TomTomMultiplier = 20037508.34;
        /// <summary>
        /// Mean earth radius in metres, used by the spherical-law-of-cosines branch of Distance.
        /// </summary>
        private const Double RADIUS_AVG = 6371000;
        /// <summary>
        /// Equals RADIUS_AVG × π / 180, the metres in one degree of arc, so the planar branch of
        /// Distance can multiply an angle in degrees directly.
        /// </summary>
        private const Double RADIUS_FACTOR = 111194.92664455873;

        #endregion

        #region Wgs84 <-> Cyradex

        public static Double ToWgs84(Int32 cyradexPosition)
        {
            // For example, −18000000 gives −180.0.
            return cyradexPosition / CyradexPositionMultiplier;
        }

        /// <summary>
        ///     Returns position in Cyradex format from Wgs84 or Epsg900913.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public static Int32 ToCyradex(this Double position)
        {
            // Convert.ToInt32 rounds to the nearest integer, with ties going to even, instead of
            // truncating. A product such as 4814815.9999 from floating-point error therefore still
            // gives 4814816. Values outside the Int32 range throw OverflowException, which
            // IsValidTomTomLatitude and IsValidTomTomLongitude catch.
            return Convert.ToInt32(position * CyradexPositionMultiplier);
        }

        #endregion

        /// <summary>
        /// Valid here means the value lies within the Cyradex latitude range and the conversion did not throw.
        /// </summary>
        public static bool IsValidCyradexLatitude(Int32 cyradexLatitude)
        {
            bool retVal = cyradexLatitude >= MIN_CYRADEX_LATITUDE && cyradexLatitude <= MAX_CYRADEX_LATITUDE;

            try
            {
                // The result is discarded; the call is made only to see whether it throws.
                ToEpsg900913Latitude(cyradexLatitude);
            }
            catch (Exception)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Follows the same pattern as IsValidCyradexLatitude, using the ±18000000 bounds and the
        /// linear longitude conversion.
        /// </summary>
        public static bool IsValidCyradexLongitude(Int32 cyradexLongitude)
        {
            bool retVal = cyradexLongitude >= MIN_CYRADEX_LONGITUDE && cyradexLongitude <= MAX_CYRADEX_LONGITUDE;

            try
            {
                ToEpsg900913Longitude(cyradexLongitude);
            }
            catch (Exception)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Valid means the value lies within the Epsg900913 latitude range and the degree value × 100000
        /// converts to Int32 without an exception.
        /// </summary>
        public static bool IsValidTomTomLatitude(Double tomtomLatitude)
        {
            bool retVal = tomtomLatitude >= MIN_TOMTOM_LATITUDE && tomtomLatitude <= MAX_TOMTOM_LATITUDE;

            try
            {
                // The result is discarded; only a throw from ToWgs84Latitude followed by
                // Convert.ToInt32 matters here.
                ToCyradexLatitude(tomtomLatitude);
            }
            catch (Exception)
            {
                retVal = false;
            }

            return retVal;
        }

        public static bool IsValidTomTomLongitude(Double tomtomLongitude)
        {
            // For example, 20037508.34 passes the range check and converts to 180 degrees and then
            // 18000000, so it is valid.
            bool retVal = tomtomLongitude >= MIN_TOMTOM_LONGITUDE && tomtomLongitude <= MAX_TOMTOM_LONGITUDE;

            try
            {
                ToCyradexLongitude(tomtomLongitude);
            }
            catch (Exception)
            {
                retVal = false;
            }

            return retVal;
        }

        #region Cyradex <-> Epsg900913

        public static Double ToEpsg900913Longitude(Int32 cyradexLongitude)
        {
            // For example, 18000000 becomes 180 degrees, which maps to 20037508.34.
            double wgs84 = ToWgs84(cyradexLongitude);

            return ToEpsg900913Longitude(wgs84);
        }

        public static Double ToEpsg900913Latitude(Int32 cyradexLatitude)
        {
            double wgs84 = ToWgs84(cyradexLatitude);

            return ToEpsg900913Latitude(wgs84);
        }

        #endregion

        #region Wgs84 <-> Epsg900913

        public static Double ToEpsg900913Longitude(Double longitudeWgs84)
        {
            // The mapping is linear, so 90 degrees gives 10018754.17.
            return longitudeWgs84 * TomTomMultiplier / 180;
        }

        public static Double ToEpsg900913Latitude(Double latitudeWgs84)
        {
            // Spherical Mercator y is ln(tan(π/4 + φ/2)), scaled into the same units as x. At 0
            // degrees tan(π/4) = 1 and the result is 0, and the value grows rapidly as latitude
            // nears ±90.
            return Math.Log(Math.Tan((90 + latitudeWgs84) * Math.PI / 360)) / Math.PI * TomTomMultiplier;
        }

        #endregion

        #region Epsg900913 <-> Cyradex

        /// <summary>
        ///     Returns Cyradex format of longitude from Epsg900913.
        /// </summary>
        /// <param name="tomtomLongitude"></param>
        /// <returns></returns>
        public static Int32 ToCyradexLongitude(Double tomtomLongitude)
        {
            // Metres go to degrees and are then rounded to Cyradex, so 10018754.17 gives 90
            // degrees and then 9000000.
            double wgs84 = ToWgs84Longitude(tomtomLongitude);

            return ToCyradex(wgs84);
        }

        /// <summary>
        ///     Returns Cyradex format of latitude from Epsg900913.
        /// </summary>
        /// <param name="tomtomLatitude"></param>
        /// <returns></returns>
        public static Int32 ToCyradexLatitude(Double tomtomLatitude)
        {
            double wgs84 = ToWgs84Latitude(tomtomLatitude);

            return ToCyradex(wgs84);
        }

        public static Double ToWgs84Longitude(Double tomtomLongitude)
        {
            // Inverse of the linear longitude formula: TomTomMultiplier maps back to 180.
            return 180 * tomtomLongitude / TomTomMultiplier;
        }

        public static Double ToWgs84Latitude(Double tomtomLatitude)
        {
            // Inverse Mercator, 2·atan(e^(y·π/TomTomMultiplier)) − π/2, converted to degrees. At y
            // = 0 this gives 2·π/4 − π/2 = 0.
            return 180 / Math.PI * (Math.Atan(Math.Exp(tomtomLatitude / TomTomMultiplier * Math.PI)) * 2 - Math.PI / 2);
        }

        #endregion

        /// <summary>
        /// Takes degrees, with the longitude before the latitude for each point, and returns
        /// metres.
        /// </summary>
        public static Double Distance(Double long1, Double lat1, Double long2, Double lat2)
        {
            var dLong = long2 - long1;
            var dLat = lat2 - lat1;

            // Identical points return 0 without evaluating either formula.
            if (dLong.Equals(0) && dLat.Equals(0))
            {
                return 0;
            }

            // When both differences are below 30 degrees, an equirectangular approximation is
            // used. The longitude difference is shrunk by the cosine of the mean latitude, and the
            // Euclidean length in degrees is converted to metres. For example, dLat = 1 and dLong
            // = 0 give 111194.93.
            if (Math.Abs(dLong) < 30 && Math.Abs(dLat) < 30)
            {
                var dLatAvg = (lat1 + lat2) / 2;

                var faktor1 = dLong * Math.Cos(DegreeToRadian(dLatAvg));
                var faktor2 = dLat;

                return Math.Sqrt(faktor1 * faktor1 + faktor2 * faktor2) * RADIUS_FACTOR;
            }
            // Larger separations use the spherical law of cosines. Math.Acos returns the central
            // angle in radians, so multiplying it by RADIUS_AVG gives metres.
            return RADIUS_AVG * Math.Acos(Math.Sin(DegreeToRadian(lat2)) *
                                          Math.Sin(DegreeToRadian(lat1)) +
                                          Math.Cos(DegreeToRadian(lat2)) *
                                          Math.Cos(DegreeToRadian(lat1)) *
                                          Math.Cos(DegreeToRadian(long2 - long1)));
        }

        /// <summary>
        /// Takes Cyradex integers and converts them to degrees first.
        /// </summary>
        public static Double Distance(Int32 long1, Int32 lat1, Int32 long2, Int32 lat2)
        {
            // Calls with Int32 arguments bind to this overload, so literals such as Distance(17,
            // 48, 18, 49) are read as Cyradex units, not degrees.
            return Distance(ToWgs84(long1), ToWgs84(lat1), ToWgs84(long2), ToWgs84(lat2));
        }

        private static Double DegreeToRadian(Double angle)
        {
            return (Math.PI * angle) / 180.0;
        }
    }
}
