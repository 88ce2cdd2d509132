/*
 * Generic form of the message base: subclasses implement stream serialization and deserialization,
 * and this class adds byte-array overloads, field lists created on first access and a cached
 * description table. The table is a static field of a generic class, so each closed type
 * ProtoMessageBase<T> has its own table, keyed inside by runtime message type. Constructors that
 * take data or a stream deserialize at once through the subclass override.
 */
namespace ProtoBuffer.Serialization
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO;

  public abstract class ProtoMessageBase<T> : IProtoSerializable, IProtoSupportSerialization, IProtoDeserializableNEW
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
    /// Builds descriptions on the first request per runtime type; an entry stored as null is
    /// returned without a rebuild.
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
    /// The override runs before the subclass constructor body and after its field initializers.
    /// </summary>
    protected ProtoMessageBase(byte[] data)
    {
      Deserialize(data);
    }
    protected ProtoMessageBase(Stream stream)
    {
      Deserialize(stream);
    }

    public static T Load(byte[] data)
    {
      return default(T);
    }

    public static T Load(Stream stream)
    {
      return default(T);
    }

    public byte[] Serialize()
    {
      using (var stream = new MemoryStream())
      {
        Serialize(stream);
        return stream.ToArray();
      }
    }

    /// <summary>
    /// The byte array is wrapped in a MemoryStream that is disposed after the subclass has read it.
    /// </summary>
    public void Deserialize(byte[] data)
    {
      using (var stream = new MemoryStream(data))
      {
        Deserialize(stream);
      }
    }
  }
}
