using System;
using System.Diagnostics;

namespace ProtoBuffer.Serialization
{
    /// <summary>
    /// [Obsolete] 버그가 많습니다. 쓰지마세요.
    /// </summary>
    [DebuggerDisplay("number: {number}, tag: {tag}, type: {wire_type}, name: {name}, value: {value}")]
    public struct ProtoFieldResultOLD
    {
        /// <summary>
        /// +1 index number if repeated field
        /// default = null
        /// </summary>
        public int? index;

        /// <summary>
        /// field+wireType
        /// </summary>
        public int tag;

        /// <summary>
        /// field number
        /// </summary>
        public int number;

        /// <summary>
        /// wireType
        /// </summary>
        public WireType wire_type;

        /// <summary>
        /// actual value
        /// </summary>
        public object value;

        /// <summary>
        /// success to get actual value
        /// </summary>
        public bool success;

        /// <summary>
        /// When success is false, this gives the reason the value could not be read.
        /// </summary>
        public ProtoResultError error;

        /// <summary>
        /// Field name, shown in the debugger display alongside the number and tag.
        /// </summary>
        public string name;
    }
}
