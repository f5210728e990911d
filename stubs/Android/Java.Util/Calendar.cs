// Stand-in of java.util.Calendar (Mono.Android): the phone's local date and time fields (months zero-based).
using System;

namespace Java.Util
{
    public class Calendar : Java.Lang.Object
    {
        private readonly DateTime _time;

        private Calendar(DateTime time)
        {
            _time = time;
        }

        public static Calendar Instance =>
            new Calendar(DateTimeOffset.FromUnixTimeMilliseconds(Android.OS.SystemClock.CurrentTimeMillis()).LocalDateTime);

        public int Get(CalendarField field)
        {
            switch (field)
            {
                case CalendarField.Year: return _time.Year;
                case CalendarField.Month: return _time.Month - 1;
                case CalendarField.Date: return _time.Day;
                case CalendarField.HourOfDay: return _time.Hour;
                case CalendarField.Minute: return _time.Minute;
                // Any field but these five throws here, unlike java.util.Calendar, which also
                // gives seconds, the weekday and the rest.
                default: throw new ArgumentException("field " + field);
            }
        }
    }

    public enum CalendarField
    {
        Year = 1,
        Month = 2,
        Date = 5,
        HourOfDay = 11,
        Minute = 12,
    }
}
