// Stand-in of android.location.Address (Mono.Android): a place's address lines.
using System.Collections.Generic;

namespace Android.Locations
{
    public class Address : Java.Lang.Object
    {
        private readonly List<string> _lines;

        public Address(IEnumerable<string> lines, double latitude, double longitude)
        {
            _lines = new List<string>(lines);
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        /// <summary>The index of the last line, -1 when there is none.</summary>
        public int MaxAddressLineIndex => _lines.Count - 1;

        public string GetAddressLine(int index)
        {
            return index >= 0 && index < _lines.Count ? _lines[index] : null;
        }
    }
}
