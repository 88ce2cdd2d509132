using System;
using System.Runtime.InteropServices;

namespace ProtoBuffer.Serialization
{
    /// <summary>
    /// value of variant type field for any type
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct ProtoVariantValue
    {
        /// <summary>
        /// ValueTypes is one byte wide. The value fields start at offset 4, which leaves padding.
        /// </summary>
        [FieldOffset(0)]
        public ValueTypes ValueType;

        [FieldOffset(4)]
        public bool _boolValue;
        [FieldOffset(4)]
        public int _intValue;
        [FieldOffset(4)]
        public uint _uintValue;
        [FieldOffset(4)]
        public float _floatValue;
        /// <summary>
        /// The 8-byte members occupy offsets 4 to 11, so the reference fields start at 16. Writing
        /// one numeric member overwrites the others.
        /// </summary>
        [FieldOffset(4)]
        public ulong _ulongValue;
        [FieldOffset(4)]
        public long _longValue;
        [FieldOffset(4)]
        public double _doubleValue;

        /// <summary>
        /// All reference members share one slot, and ValueType says which member to read. The CLR
        /// rejects a type that overlaps a reference field with a value field, so these must not
        /// move below offset 16, which keeps them on an 8-byte boundary.
        /// </summary>
        [FieldOffset(16)]
        public string _stringValue;
        [FieldOffset(16)]
        public System.Array _arrayValue;
        [FieldOffset(16)]
        public System.Enum _enumValue;
        [FieldOffset(16)]
        public System.Object _objectValue;
    }
}
