// Stand-in of android.database.Cursor (Mono.Android) and of a cursor over rows held in memory.
using System;
using System.Collections.Generic;

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        void Close();
        int GetColumnIndex(string columnName);
        int GetColumnIndexOrThrow(string columnName);
        long GetLong(int columnIndex);
        string GetString(int columnIndex);
        bool MoveToFirst();
    }

    internal sealed class RowsCursor : Java.Lang.Object, ICursor
    {
        private readonly string[] _columns;
        private readonly List<object[]> _rows;
        private int _position = -1;
        private bool _closed;

        public RowsCursor(string[] columns, List<object[]> rows)
        {
            _columns = columns;
            _rows = rows;
        }

        public void Close() => _closed = true;

        public int GetColumnIndex(string columnName) => Array.IndexOf(_columns, columnName);

        public int GetColumnIndexOrThrow(string columnName)
        {
            var index = GetColumnIndex(columnName);
            if (index < 0)
            {
                // Android throws IllegalArgumentException here, which Mono.Android surfaces as
                // Java.Lang.IllegalArgumentException, not ArgumentException.
                throw new ArgumentException("column '" + columnName + "' does not exist");
            }
            return index;
        }

        public long GetLong(int columnIndex) => Convert.ToInt64(Value(columnIndex) ?? 0L);

        public string GetString(int columnIndex) => Value(columnIndex)?.ToString();

        public bool MoveToFirst() => Move(0);

        private bool Move(int position)
        {
            _position = Math.Min(position, _rows.Count);
            return _position >= 0 && _position < _rows.Count;
        }

        private object Value(int columnIndex)
        {
            if (_closed)
            {
                throw new InvalidOperationException("Attempting to access a closed cursor");
            }
            if (_position < 0 || _position >= _rows.Count)
            {
                // Android throws CursorIndexOutOfBoundsException here, not
                // IndexOutOfRangeException.
                throw new IndexOutOfRangeException("Index " + _position + " requested, with a size of " + _rows.Count);
            }
            return _rows[_position][columnIndex];
        }
    }
}
