/*
 * Converts between DateTime values and a count of whole seconds since midnight 1 January 2001 UTC,
 * held in an int.
 */
using System;

namespace Utils.Cyradex
{
    public static class CyradexTime
    {
        public static DateTime CyradexBeginningOfTime
        {
            get { return new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc); }
        }

        public static int Now
        {
            get { return (int)(DateTime.UtcNow - CyradexBeginningOfTime).TotalSeconds; }
        }

        public static int ToCyradexTime(this DateTime time)
        {
            // Local and unspecified kinds are shifted to UTC first; the cast drops fractions, so
            // 1.9 seconds after the base becomes 1.
            return (int)(time.ToUniversalTime() - CyradexBeginningOfTime).TotalSeconds;
        }

        public static DateTime FromCyradexTime(this int cyradexTime)
        {
            return DateTime.SpecifyKind(CyradexBeginningOfTime.AddSeconds(cyradexTime), DateTimeKind.Utc);
        }
    }
}
