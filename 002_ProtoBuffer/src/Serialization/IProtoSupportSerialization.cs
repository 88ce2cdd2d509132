/*
 * Contract shared by serializable and deserializable messages: present field numbers, fields left
 * uninterpreted, and per-field helper descriptions.
 */
using System.Collections.Generic;

namespace ProtoBuffer.Serialization
{
    /// <summary>
    /// Proto Buffer를 지원하는 객체입니다.
    /// </summary>
    public interface IProtoSupportSerialization
    {
        List<int> PresentFieldList { get; }
        List<ProtoFieldResult> UninterpretedFields { get; }

        ProtoFieldInfo[] CreateHelpers();
    }
}
