using System;
using System.IO;

namespace ProtoBuffer.Serialization
{
    /// <summary>
    /// Protocol Buffer report입니다.
    /// </summary>
    [Obsolete]
    public interface IProtoDeserializable : IProtoSupportSerialization
    {
        /// <summary>
        /// 받은 Message/Reports 열거형식의 데이터를 Reports로 해석하여 반환합니다.
        /// </summary>
        /// <param name="data">메시지 원본 데이터[]</param>
        object Deserialize(byte[] data);

        /// <summary>
        /// 받은 Stream의 내용을 Reports로 해석하여 반환합니다.
        /// </summary>
        /// <param name="stream">메시지 원본 스트림</param>
        object Deserialize(Stream stream);
    }

    /// <summary>
    /// Protocol Buffer report입니다.
    /// </summary>
    public interface IProtoDeserializableNEW : IProtoSupportSerialization
    {
        /// <summary>
        /// 받은 Message/Reports 열거형식의 데이터를 Reports로 해석합니다.
        /// </summary>
        /// <param name="data">메시지 원본 데이터[]</param>
        void Deserialize(byte[] data);

        /// <summary>
        /// 받은 Stream의 내용을 Reports로 해석합니다.
        /// </summary>
        /// <param name="stream">메시지 원본 스트림</param>
        void Deserialize(Stream stream);
    }

    /// <summary>
    /// 해당 객체로 Protocol Buffer를 역직렬화 할 수 있는 인터페이스입니다.
    /// </summary>
    /// <typeparam name="T">지정된 메시지 형식</typeparam>
    [Obsolete]
    public interface IProtoDeserializable<T> : IProtoSupportSerialization
    {
        /// <summary>
        /// 받은 Message/Reports 열거형식의 데이터를 Reports로 해석하여 반환합니다.
        /// </summary>
        /// <param name="data">메시지 원본 데이터[]</param>
        T Deserialize(byte[] data);

        /// <summary>
        /// 받은 Stream의 내용을 Reports로 해석하여 반환합니다.
        /// </summary>
        /// <param name="stream">메시지 원본 스트림</param>
        T Deserialize(Stream stream);
    }
}
