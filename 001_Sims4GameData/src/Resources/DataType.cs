using System;

namespace Sims4.GameData.Resources
{
    /// <summary>
    /// Members without explicit values count up from Boolean at 0 to LocalizationKey at 20.
    /// </summary>
    public enum DataType : uint
    {
        /// <summary>
        /// True or false
        /// </summary>
        Boolean,
        /// <summary>
        /// Text character
        /// </summary>
        Char8,
        /// <summary>
        /// Byte (signed)
        /// </summary>
        Int8,
        /// <summary>
        /// Byte
        /// </summary>
        UInt8,
        /// <summary>
        /// Word (signed)
        /// </summary>
        Int16,
        /// <summary>
        /// Word
        /// </summary>
        UInt16,
        /// <summary>
        /// Double word (signed)
        /// </summary>
        Int32,
        /// <summary>
        /// Double word
        /// </summary>
        UInt32,
        /// <summary>
        /// Quad word (signed)
        /// </summary>
        Int64,
        /// <summary>
        /// Quad word
        /// </summary>
        UInt64,
        /// <summary>
        /// Floating point number
        /// </summary>
        Float,
        String8,
        HashedString8,
        Object,
        Vector,
        Float2,
        Float3,
        Float4,
        TableSetReference,
        ResourceKey,
        LocalizationKey,
        /// <summary>
        /// Undefined is fixed at 21, right after LocalizationKey. A member added before it would
        /// also take 21 and collide with it.
        /// </summary>
        Undefined = 0x15
    }
}
