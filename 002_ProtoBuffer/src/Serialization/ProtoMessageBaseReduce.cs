/*
 * Passes field descriptions, reading and writing to ProtoFactory, giving itself as the message and
 * typeof(T) as the type whose descriptions apply. It keeps only the present-field and
 * uninterpreted-field lists, each created on first access. It does not cache descriptions.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace ProtoBuffer.Serialization
{
  public class ProtoMessageBaseReduce<T> : IProtoSerializable, IProtoSupportSerialization, IProtoDeserializableNEW
  {
    private List<int> presentFieldList;
    private List<ProtoFieldResult> uninterpretedFields;

    [ProtoMember(0), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<int> PresentFieldList
    {
      get
      {
        return this.presentFieldList ?? (this.presentFieldList = new List<int>());
      }
    }

    [ProtoMember(0), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public List<ProtoFieldResult> UninterpretedFields
    {
      get
      {
        return this.uninterpretedFields ?? (this.uninterpretedFields = new List<ProtoFieldResult>());
      }
    }

    public ProtoFieldInfo[] CreateHelpers()
    {
      return ProtoFactory.CreateHelpers(typeof(T), null);
    }

    public void Deserialize(Stream stream)
    {
      ProtoFactory.ReadMessage<ProtoMessageBaseReduce<T>>(this, stream);
    }

    public void Deserialize(byte[] data)
    {
      ProtoFactory.ReadMessage<ProtoMessageBaseReduce<T>>(this, data);
    }

    public byte[] Serialize()
    {
      // The stream ProtoFactory creates for this message is read back as bytes and then disposed.
      using (var stream = ProtoFactory.CreateStream(this) as MemoryStream)
      {
        return stream.ToArray();
      }
    }

    public void Serialize(Stream stream)
    {
      ProtoFactory.CreateStream(this, stream);
    }
  }
}
