using System.IO;

namespace ProtoBuffer.Serialization
{
    /// <summary>
    /// 해당 객체로 Protocol Buffer를 직렬화 할 수 있는 인터페이스입니다.
    /// </summary>
    public interface IProtoSerializable : IProtoSupportSerialization
    {
        /// <summary>
        /// 개체를 지정된 PB 직렬화된 형태로 변환합니다.
        /// </summary>
        /// <returns>넘겨진 개체에서 만들어진 메시지 버퍼</returns>
        byte[] Serialize();

        /// <summary>
        /// 개체를 지정된 PB 직렬화된 형태로 변환합니다.
        /// </summary>
        void Serialize(Stream stream);
    }
}
