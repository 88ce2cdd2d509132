/*
 * Read-only description of one protocol buffer field, including its number, label, value type and
 * default.
 */
using System;

namespace ProtoBuffer.Serialization
{
    public interface IProtoFieldInfo
    {
        int number { get; }
        LabelKinds kind { get; }
        ValueTypes type { get; }
        string name { get; }
        Type message_type { get; }
        object default_value { get; }
    }
}
