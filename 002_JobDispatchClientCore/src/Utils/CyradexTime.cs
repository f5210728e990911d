#region Using Directives

using System;

#endregion

namespace JobDispatch.Client.Core.Utils
{
    /// <summary>
    ///     Cyradex uses specific time format starting from fixed beginning of time - 1.January 2001.
    ///     Its number is # of seconds since this time.
    ///     Any DateTime is converted to UTC during this calculation.
    ///     Time is also represented as int, because of serialization requirements (we're using
    ///     no extensions, so no Nullable&lt;&gt;.
    /// </summary>
    public static class CyradexTime
    {
        #region Class members

        /// <summary>
        /// DateTime subtraction ignores Kind, so every input must be converted to UTC before it is
        /// compared with this epoch.
        /// </summary>
        private static readonly DateTime _beginningOfTime = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Cyradex beginning of time.
        /// </summary>
        /// <value>Cyradex beginning of time.</value>
        public static DateTime CyradexBeginningOfTime
        {
            get
            {
                return _beginningOfTime;
            }
        }

        /// <summary>
        /// Gets the current Cyradex UTC time.
        /// </summary>
        /// <value>The current Cyradex UTC time.</value>
        /// <returns>Cyradex UTC time.</returns>
        public static Int32 UtcNow
        {
            get
            {
                // The cast truncates fractional seconds. One day after the epoch gives 86400, and
                // Int32 seconds span about 68 years either side.
                return (Int32)(DateTime.UtcNow - _beginningOfTime).TotalSeconds;
            }
        }

        #endregion

        #region Class members

        /// <summary>
        /// DateTime Extension to convert DateTime to Cyradex DateTime
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static Int32 ToCyradexTime(this DateTime time)
        {
            // ToUniversalTime treats Unspecified as local time, while Utc values pass unchanged.
            // Times before the epoch give negative results.
            return (Int32)(time.ToUniversalTime() - _beginningOfTime).TotalSeconds;
        }

        /// <summary>
        /// Int Extension to convert Cyradex DateTime to DateTime in UTC
        /// </summary>
        /// <param name="cyradexTime"></param>
        /// <returns></returns>
        public static DateTime FromCyradexTime(this Int32 cyradexTime)
        {
            // The result always has Kind Utc, and negative input gives times before the epoch.
            return DateTime.SpecifyKind(_beginningOfTime.AddSeconds(cyradexTime), DateTimeKind.Utc);
        }

        #endregion
    }
}
