/*
 * Adds readers for the job-dispatch record lists on top of the base reader. Each public method
 * hands GetList a lambda that reads one record's fields from the shared Position. GetList runs
 * that lambda once per record, so records are read back to back with nothing between them.
 */
using System;
using System.Collections.Generic;
using Server.Messaging.Messages;

namespace Server.Messaging.Stream
{
    /// <summary>
    /// The reader that the job-dispatch messages' stream constructors take; the counterpart of
    /// JobDispatchDataSerializer. Its lists carry a UInt16 count, as the serializer writes them.
    /// </summary>
    public class JobDispatchSerializedStream : SerializedStream
    {
        public JobDispatchSerializedStream(byte[] data, int offset)
            : base(data, offset)
        {
        }

        /// <summary>
        /// The count is read first, then readItem runs that many times; a count of 0 returns an
        /// empty list and consumes only the two count bytes. The count also sets the list's initial
        /// capacity, which can be at most 65535.
        /// </summary>
        List<T> GetList<T>(Func<T> readItem)
        {
            var count = GetUInt16();
            var result = new List<T>(count);
            for (var i = 0; i < count; i++)
                result.Add(readItem());
            return result;
        }

        public List<Barcode> GetListBarcode()
        {
            // C# evaluates constructor arguments left to right, so the order of the reads here is
            // the wire order; the second Int64 becomes DateTime ticks.
            return GetList(() => new Barcode(GetInt64(), GetUnicodeString(), new DateTime(GetInt64()), GetInt64()));
        }

        public List<GuidedRouteInfo> GetListGuidedRouteInfo()
        {
            return GetList(() => new GuidedRouteInfo(GetInt64(), GetUnicodeString(), GetUnicodeString()));
        }

        public List<AddressInfo> GetListAddressInfo()
        {
            return GetList(() => new AddressInfo(GetInt64(), GetUnicodeString(), GetUnicodeString()));
        }

        public List<WorkforcePositionV8> GetListWorkforcePositionV8()
        {
            // The nine reads follow the constructor's parameter order and end with the
            // length-prefixed job id array.
            return GetList(() => new WorkforcePositionV8(GetInt32(), GetInt32(), GetInt64(), GetFloat(), GetFloat(), GetFloat(), GetInt32(), GetInt32(), GetLongArray()));
        }
    }
}
