/*
 * Leaves stream serialization and deserialization to subclasses, and adds byte-array overloads,
 * field lists created on first access and a per-type cache of field descriptions. Byte-array calls
 * wrap the data in a MemoryStream and forward to the abstract stream methods. The constructors
 * that take data deserialize at once. The cache is a static table shared by all ProtoMessageBase
 * subclasses and filled on the first request per type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace ProtoBuffer.Serialization
{
  public abstract class ProtoMessageBase : IProtoSerializable, IProtoSupportSerialization, IProtoDeserializableNEW
  {
    private List<int> m_PresentFieldList;
    private List<ProtoFieldResult> m_ProtoFields;
    private List<ProtoFieldResult> m_UninterpretedFields;
    private static Hashtable s_ProtoHelpers;

    protected abstract ProtoFieldInfo[] CreateHelpers();
    public abstract void Serialize(Stream stream);
    public abstract void Deserialize(Stream stream);

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<int> PresentFieldList
    {
      get
      {
        return m_PresentFieldList ?? (m_PresentFieldList = new List<int>());
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<ProtoFieldResult> ProtoFields
    {
      get
      {
        return m_ProtoFields ?? (m_ProtoFields = new List<ProtoFieldResult>());
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public List<ProtoFieldResult> UninterpretedFields
    {
      get
      {
        return m_UninterpretedFields ?? (m_UninterpretedFields = new List<ProtoFieldResult>());
      }
    }

    ProtoFieldInfo[] IProtoSupportSerialization.CreateHelpers()
    {
      return GetProtoHelpers();
    }

    /// <summary>
    /// Calls CreateHelpers only when the runtime type has no entry; an entry stored as null is
    /// returned as it is.
    /// </summary>
    private ProtoFieldInfo[] GetProtoHelpers()
    {
      ProtoFieldInfo[] helpers;
      Type msgType = GetType();
      if (s_ProtoHelpers == null)
      {
        helpers = CreateHelpers();
        s_ProtoHelpers = new Hashtable { { msgType, helpers } };
      }
      else if ((helpers = s_ProtoHelpers[msgType] as ProtoFieldInfo[]) == null
          && !s_ProtoHelpers.Contains(msgType))
      {
        s_ProtoHelpers[msgType] = helpers = CreateHelpers();
      }
      return helpers;
    }

    public ProtoMessageBase()
    {

    }

    /// <summary>
    /// Deserialize runs during base construction, so a subclass override sees its field
    /// initializers applied but not its constructor body.
    /// </summary>
    protected ProtoMessageBase(byte[] data)
    {
      Deserialize(data);
    }

    protected ProtoMessageBase(Stream stream)
    {
      Deserialize(stream);
    }

    public static ProtoMessageBase Load(byte[] data)
    {
      return null;
    }

    public static ProtoMessageBase Load(Stream stream)
    {
      return null;
    }

    /// <summary>
    /// Runs the subclass's Serialize(Stream) into memory and returns the bytes written.
    /// </summary>
    public byte[] Serialize()
    {
      using (var stream = new MemoryStream())
      {
        Serialize(stream);
        return stream.ToArray();
      }
    }

    public void Deserialize(byte[] data)
    {
      using (var stream = new MemoryStream(data))
      {
        // The stream is disposed once the subclass override returns.
        Deserialize(stream);
      }
    }
  }
}
