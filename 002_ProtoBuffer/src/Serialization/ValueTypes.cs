/*
 * Declared type of a protocol buffer field, numbered like the standard descriptor field types,
 * with Unknown zero as default; WireType instead groups values by encoding.
 */
using System;

namespace ProtoBuffer.Serialization
{
    public enum ValueTypes : byte
    {
        Unknown = 0,

        Double = 1,
        Float = 2,
        Int64 = 3,
        UInt64 = 4,
        Int32 = 5,
        Fixed64 = 6,
        Fixed32 = 7,
        Bool = 8,
        String = 9,
        /// <summary>
        /// use string
        /// </summary>
        [Obsolete]
        Group = 10,
        Message = 11,
        Bytes = 12,
        UInt32 = 13,
        Enum = 14,
        SFixed32 = 15,
        SFixed64 = 16,
        SInt32 = 17,
        SInt64 = 18
    }
}
