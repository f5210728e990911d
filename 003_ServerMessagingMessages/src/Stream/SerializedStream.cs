/*
 * Reads values in sequence from a byte array, starting at an offset the caller gives. Every getter
 * goes through Take, which checks the byte count against Remaining, moves Position forward and
 * returns the old Position for BitConverter or Encoding to read from. Length-prefixed values first
 * read their prefix with GetInt32, so a short buffer can fail after the prefix has already been
 * consumed. Position is public and settable, so a caller can rewind or skip bytes between reads.
 */
using System;
using System.IO;
using System.Text;

namespace Server.Messaging.Stream
{
    /// <summary>
    /// Reads, from a byte array, what DataSerializer writes: little-endian primitives, a Guid as an
    /// Int32-length-prefixed byte array, a Unicode string as an Int32 byte count + UTF-16LE and a long
    /// array as an Int32 element count + Int64s. Reading past the end throws EndOfStreamException.
    /// </summary>
    public class SerializedStream
    {
        /// <summary>
        /// The caller's array is kept by reference, not copied.
        /// </summary>
        protected readonly byte[] _data;

        public SerializedStream(byte[] data, int offset)
        {
            _data = data;
            // The offset is not checked here. An offset past the end of the array makes Remaining
            // negative, so the first Take of any count throws.
            Position = offset;
        }

        public int Position { get; set; }

        public int Remaining
        {
            get { return _data.Length - Position; }
        }

        protected int Take(int count)
        {
            // The count < 0 test stops a negative length prefix from moving Position backwards.
            // Example: with 10 bytes and Position 8, Take(4) throws because Remaining is 2.
            if (count < 0 || count > Remaining)
                throw new EndOfStreamException(string.Format("Cannot read {0} bytes at {1} of {2}", count, Position, _data.Length));
            // Take returns the start of the value, not the new Position, so callers index the
            // bytes they just claimed.
            var start = Position;
            Position += count;
            return start;
        }

        public byte GetByte()
        {
            return _data[Take(1)];
        }

        public bool GetBool()
        {
            // Any nonzero byte reads as true, not just 1.
            return _data[Take(1)] != 0;
        }

        public ushort GetUInt16()
        {
            return BitConverter.ToUInt16(_data, Take(2));
        }

        public int GetInt32()
        {
            return BitConverter.ToInt32(_data, Take(4));
        }

        public long GetInt64()
        {
            return BitConverter.ToInt64(_data, Take(8));
        }

        public float GetFloat()
        {
            return BitConverter.ToSingle(_data, Take(4));
        }

        public byte[] GetByteArray()
        {
            var length = GetInt32();
            var result = new byte[length];
            Array.Copy(_data, Take(length), result, 0, length);
            return result;
        }

        public Guid GetGuid()
        {
            // The byte array brings its own Int32 length, but the Guid constructor accepts only
            // exactly 16 bytes.
            return new Guid(GetByteArray());
        }

        public string GetUnicodeString()
        {
            var length = GetInt32();
            // The prefix is a byte count, not a character count. For example, "AB" in UTF-16LE is
            // 4 bytes.
            return Encoding.Unicode.GetString(_data, Take(length), length);
        }

        public int[] GetIntArray()
        {
            var count = GetInt32();
            // The count is checked against the bytes left before the array is allocated, so a
            // corrupt count fails before any large allocation. Remaining / 4 rounds down: with 10
            // bytes left, at most 2 ints are allowed.
            if (count < 0 || count > Remaining / 4)
                throw new EndOfStreamException(string.Format("Cannot read {0} ints at {1}", count, Position));
            var result = new int[count];
            for (var i = 0; i < count; i++)
                result[i] = GetInt32();
            return result;
        }

        public long[] GetLongArray()
        {
            var count = GetInt32();
            // The same check as in GetIntArray, with 8 bytes per element: with 20 bytes left, at
            // most 2 longs are allowed.
            if (count < 0 || count > Remaining / 8)
                throw new EndOfStreamException(string.Format("Cannot read {0} longs at {1}", count, Position));
            var result = new long[count];
            for (var i = 0; i < count; i++)
                result[i] = GetInt64();
            return result;
        }
    }
}
