using System;

namespace ProtoBuffer.Serialization
{
    /// <summary>
    /// Values 0 to 5 are the protobuf wire types stored in the low 3 bits of a tag. For example,
    /// field 1 with type String gives tag (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    public enum WireType : sbyte
    {
        /// <summary>
        /// Marks no wire type. It cannot come from a 3-bit tag field.
        /// </summary>
        None = -1,

        /// <summary>
        /// int32, int64, uint32, uint64, sint32, sint64, bool, enum
        /// </summary>
        Variant = 0,

        /// <summary>
        /// fixed64, sfixed64, double
        /// </summary>
        Fixed64 = 1,

        /// <summary>
        /// length-delimited
        /// string, bytes, embedded messages, packed repeated fields
        /// </summary>
        String = 2,

        /// <summary>
        /// use message
        /// </summary>
        [Obsolete]
        StartGroup = 3,
        /// <summary>
        /// use message
        /// </summary>
        [Obsolete]
        EndGroup = 4,

        /// <summary>
        /// fixed32, sfixed32, float
        /// </summary>
        Fixed32 = 5,

        /// <summary>
        /// User define. Not available to standard
        /// </summary>
        SignedVariant = 8
    }
}
