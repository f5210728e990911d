/*
 * Provides binary read and write extensions on Stream for fixed-width integers and length-prefixed
 * strings. Integers go through BitConverter, so byte order follows the machine's endianness, and
 * each integer Write overload has a Read of the same width. Strings are written as a UInt16 byte
 * count followed by the encoded bytes. ReadUnicodeString reads that layout back as UTF-16, so it
 * pairs with Write called with Encoding.Unicode.
 */
#region Using Directives

using System;
using System.IO;
using System.Text;

#endregion

namespace JobDispatch.Client.Core.Utils
{
    internal static class StreamExtensions
    {
        #region Reading extensions

        public static short ReadInt16(this Stream stream)
        {
            var buffer = new byte[2];
            stream.Read(buffer, 0, 2);
            return BitConverter.ToInt16(buffer, 0);
        }

        public static int ReadInt32(this Stream stream)
        {
            var buffer = new byte[4];
            stream.Read(buffer, 0, 4);
            return BitConverter.ToInt32(buffer, 0);
        }

        public static long ReadInt64(this Stream stream)
        {
            var buffer = new byte[8];
            stream.Read(buffer, 0, 8);
            return BitConverter.ToInt64(buffer, 0);
        }

        public static ushort ReadUInt16(this Stream stream)
        {
            var buffer = new byte[2];
            stream.Read(buffer, 0, 2);
            return BitConverter.ToUInt16(buffer, 0);
        }

        public static uint ReadUInt32(this Stream stream)
        {
            var buffer = new byte[4];
            stream.Read(buffer, 0, 4);
            return BitConverter.ToUInt32(buffer, 0);
        }

        public static ulong ReadUInt64(this Stream stream)
        {
            var buffer = new byte[8];
            stream.Read(buffer, 0, 8);
            return BitConverter.ToUInt64(buffer, 0);
        }

        public static string ReadUnicodeString(this Stream stream)
        {
            // The length is a count of bytes, not characters: a three-character UTF-16 string has
            // a length of 6.
            var length = stream.ReadUInt16();
            var buffer = new byte[length];
            stream.Read(buffer, 0, length);
            return Encoding.Unicode.GetString(buffer);
        }

        #endregion

        #region Writing extensions

        public static void Write(this Stream stream, short value)
        {
            stream.Write(BitConverter.GetBytes(value), 0, 2);
        }

        public static void Write(this Stream stream, ushort value)
        {
            stream.Write(BitConverter.GetBytes(value), 0, 2);
        }

        public static void Write(this Stream stream, int value)
        {
            stream.Write(BitConverter.GetBytes(value), 0, 4);
        }

        public static void Write(this Stream stream, uint value)
        {
            stream.Write(BitConverter.GetBytes(value), 0, 4);
        }

        public static void Write(this Stream stream, long value)
        {
            stream.Write(BitConverter.GetBytes(value), 0, 8);
        }

        public static void Write(this Stream stream, ulong value)
        {
            stream.Write(BitConverter.GetBytes(value), 0, 8);
        }

        public static void Write(this Stream stream, string value, Encoding encoding)
        {
            // Null, empty and whitespace-only strings are all written with length 0, so they read
            // back as an empty string.
            if (string.IsNullOrWhiteSpace(value))
            {
                value = string.Empty;
            }
            var buffer = encoding.GetBytes(value);
            // The prefix is cast to ushort to match ReadUInt16 in ReadUnicodeString. This binds to
            // the ushort Write overload above, not to Stream.Write.
            stream.Write((ushort)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }

        #endregion
    }
}
