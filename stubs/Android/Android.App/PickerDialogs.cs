// Stand-in of android.app.DatePickerDialog and TimePickerDialog (Mono.Android): a picker in an alert dialog; the
// Device sets it by pressing a date (yyyy-MM-dd) or a time (HH:mm), or presses its OK button as it stands; then the
// app's listener is told the chosen value (months zero-based, as on Android).
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.Widget;

namespace Android.App
{
    public class DatePickerDialog : AlertDialog
    {
        private readonly IOnDateSetListener _listener;
        private readonly DatePicker _picker;

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            _listener = listener;
            _picker = new DatePicker(context);
            _picker.UpdateDate(year, monthOfYear, dayOfMonth);
            SetButton((int)DialogButtonType.Positive, "OK", (sender, args) => _listener?.OnDateSet(_picker, _picker.Year, _picker.Month, _picker.DayOfMonth));
            SetButton((int)DialogButtonType.Negative, "Cancel", (sender, args) => Cancel());
        }

        public override IEnumerable<string> Describe()
        {
            foreach (var line in base.Describe())
            {
                yield return line;
            }
            yield return string.Format(CultureInfo.InvariantCulture, "date: {0:D4}-{1:D2}-{2:D2}", _picker.Year, _picker.Month + 1, _picker.DayOfMonth);
        }

        public override bool Press(string choice)
        {
            if (DateTime.TryParseExact(choice, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
            {
                _picker.UpdateDate(date.Year, date.Month - 1, date.Day);
                PressButton(DialogButtonType.Positive);
                return true;
            }
            return base.Press(choice);
        }

        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth);
        }
    }

    public class TimePickerDialog : AlertDialog
    {
        private readonly IOnTimeSetListener _listener;
        private readonly TimePicker _picker;

        /// <summary>
        /// is24HourView is ignored: the picker and Describe always use 24-hour HH:mm, whereas
        /// Android shows an AM/PM picker when it is false.
        /// </summary>
        public TimePickerDialog(Context context, IOnTimeSetListener listener, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            _listener = listener;
            _picker = new TimePicker(context) { CurrentHour = hourOfDay, CurrentMinute = minute };
            SetButton((int)DialogButtonType.Positive, "OK", (sender, args) => _listener?.OnTimeSet(_picker, _picker.CurrentHour, _picker.CurrentMinute));
            SetButton((int)DialogButtonType.Negative, "Cancel", (sender, args) => Cancel());
        }

        public override IEnumerable<string> Describe()
        {
            foreach (var line in base.Describe())
            {
                yield return line;
            }
            yield return string.Format(CultureInfo.InvariantCulture, "time: {0:D2}:{1:D2}", _picker.CurrentHour, _picker.CurrentMinute);
        }

        public override bool Press(string choice)
        {
            if (DateTime.TryParseExact(choice, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var time))
            {
                _picker.CurrentHour = time.Hour;
                _picker.CurrentMinute = time.Minute;
                PressButton(DialogButtonType.Positive);
                return true;
            }
            return base.Press(choice);
        }

        public interface IOnTimeSetListener
        {
            void OnTimeSet(TimePicker view, int hourOfDay, int minute);
        }
    }
}
