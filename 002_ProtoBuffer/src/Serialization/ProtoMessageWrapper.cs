/*
 * Wraps a message of type T that ProtoFactory builds from bytes or a stream, and fetches
 * descriptions for typeof(T) from ProtoFactory on each call. The two field lists are plain
 * properties that stay null until assigned.
 */
using System.Collections.Generic;
using System.IO;

namespace ProtoBuffer.Serialization
{
  public class ProtoMessageWrapper<T> : IProtoSupportSerialization
  {
    public ProtoFieldInfo[] CreateHelpers()
    {
      return ProtoFactory.CreateHelpers(typeof(T), null);
    }

    public List<int> PresentFieldList { get; set; }
    public List<ProtoFieldResult> UninterpretedFields { get; set; }

    public ProtoMessageWrapper(byte[] messageData)
    {
      Message = ProtoFactory.CreateMessage<T>(messageData);
    }

    public ProtoMessageWrapper(Stream stream)
    {
      Message = ProtoFactory.CreateMessage<T>(stream);
    }

    public T Message { get; set; }
  }
}
