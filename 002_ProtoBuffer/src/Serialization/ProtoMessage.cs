/*
 * Maps protobuf wire data to and from the public properties of a subclass, driven by the field
 * table the subclass returns from CreateHelpers. Reading runs ProtoReader over the stream, records
 * each decoded field's number, and assigns the value to the property whose name the matching
 * helper gives; fields with no such helper or property go to UninterpretedFields. Writing walks
 * the helpers, reads each named property by reflection, picks a single-value or array writer from
 * the helper's type, then appends the uninterpreted fields. The static helper cache is shared by
 * every subclass.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Collections.ObjectModel;

namespace ProtoBuffer.Serialization
{

  public abstract class ProtoMessage : IProtoSerializable, IProtoSupportSerialization, IProtoDeserializable
  {
    /// <summary>
    /// One entry per decoded field occurrence, so a field read three times appears three times.
    /// </summary>
    private List<int> m_PresentFieldList;
    private List<ProtoFieldResult> m_ProtoFields;
    private List<ProtoFieldResult> m_UninterpretedFields;
    /// <summary>
    /// Only ReadFields creates this list, so it stays null until a read.
    /// </summary>
    private List<int> m_OriginalFieldOrder;

    /// <summary>
    /// Keyed by the runtime subclass type, so each subclass gets its own entry in this one shared
    /// table.
    /// </summary>
    private static Hashtable s_ProtoHelpers;


    /// <summary>
    /// Each entry supplies a field number, property name, label kind, value type and packed flag;
    /// numbers must be unique or ReadFields and Serialize throw when building their dictionaries.
    /// </summary>
    protected abstract ProtoFieldInfo[] CreateHelpers();

    /// <summary>
    /// Hidden keeps the designer from persisting this list.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<int> PresentFieldList
    {
      get
      {
        if (this.m_PresentFieldList == null)
        {
          this.m_PresentFieldList = new List<int>();
        }
        return this.m_PresentFieldList;
      }
    }
    private List<ProtoFieldResult> ProtoFields
    {
      get
      {
        if (this.m_ProtoFields == null)
        {
          this.m_ProtoFields = new List<ProtoFieldResult>();
        }
        return this.m_ProtoFields;
      }
    }

    /// <summary>
    /// Content makes the designer persist the list's items rather than the list reference.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public List<ProtoFieldResult> UninterpretedFields
    {
      get
      {
        if (this.m_UninterpretedFields == null)
        {
          this.m_UninterpretedFields = new List<ProtoFieldResult>();
        }
        return this.m_UninterpretedFields;
      }
    }

    /// <summary>
    /// Valid only after ReadFields has run; the view stays live, so later reads show through it.
    /// </summary>
    public ReadOnlyCollection<int> OriginalFieldOrder
    {
      get { return this.m_OriginalFieldOrder.AsReadOnly(); }
    }

    ProtoFieldInfo[] IProtoSupportSerialization.CreateHelpers()
    {
      return this.GetProtoHelpers();
    }

    /// <summary>
    /// Calls CreateHelpers at most once per type: when a subclass returned null, Contains still
    /// finds the key, so null is returned again without another call.
    /// </summary>
    private ProtoFieldInfo[] GetProtoHelpers()
    {
      ProtoFieldInfo[] helpers;
      Type msgType = this.GetType();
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

    /// <summary>
    /// T needs a public parameterless constructor; the constraint only requires ProtoMessage, so a
    /// missing one fails at run time.
    /// </summary>
    public static T LoadFromStream<T>(Stream stream) where T : ProtoMessage
    {

      var result = Activator.CreateInstance<T>();
      return (T)ReadFields(result, stream);
    }

    /// <summary>
    /// The MemoryStream is disposed after parsing, and the returned object is this instance.
    /// </summary>
    public object Deserialize(byte[] data)
    {
      using (var stream = new MemoryStream(data))
      {
        return Deserialize(stream);
      }
    }

    /// <summary>
    /// Parses the stream into this instance, as LoadFromStream does, and returns it.
    /// </summary>
    public object Deserialize(Stream stream)
    {
      return ReadFields(this, stream);
    }

    /// <summary>
    /// The lists are appended to, not cleared, so deserializing the same instance twice accumulates
    /// entries from both reads.
    /// </summary>
    private static ProtoMessage ReadFields(ProtoMessage result, Stream stream)
    {
      // Goes to the subclass directly, not through the static cache.
      ProtoFieldInfo[] fields = result.CreateHelpers();
      var dictFields = fields.ToDictionary(k => k.number, v => v);

      var reader = new ProtoReader();

      ProtoFieldResult[] coll_fields = reader.ReadAllMessages(stream, fields);

      // Only public properties are matched, by exact name.
      Dictionary<string, PropertyInfo> dictProps = result.GetType().GetProperties().ToDictionary(k => k.Name, p => p);
      foreach (var coll_field in coll_fields)
      {
        result.ProtoFields.Add(coll_field);
        if (result.m_PresentFieldList == null)
          result.m_PresentFieldList = new List<int>();
        result.m_PresentFieldList.Add(coll_field.number);

        if (result.m_OriginalFieldOrder == null)
          result.m_OriginalFieldOrder = new List<int>();
        result.m_OriginalFieldOrder.Add(coll_field.number);

        ProtoFieldInfo fieldInfo;
        PropertyInfo propInfo;

        // All three must hold: a helper for the number, a non-empty name, and a public property of
        // that name.
        if (dictFields.TryGetValue(coll_field.number, out fieldInfo)
          && !string.IsNullOrEmpty(fieldInfo.name)
          && dictProps.TryGetValue(fieldInfo.name, out propInfo))
        {
          // The decoded value must be assignable to the property type, or reflection throws.
          propInfo.SetValue(result, coll_field.value, null);
        }
        else
        {
          if (result.m_UninterpretedFields == null)
          {
            result.m_UninterpretedFields = new List<ProtoFieldResult>();
          }
          result.m_UninterpretedFields.Add(coll_field);
        }

      }

      return result;
    }

    public byte[] Save()
    {
      return Serialize();
    }

    public void Save(Stream stream)
    {
      Serialize(stream);
    }

    public byte[] Serialize()
    {
      using (MemoryStream stream = new MemoryStream())
      {
        Serialize(stream);
        return stream.ToArray();
      }
    }

    /// <summary>
    /// Every helper field whose property is set is written, in helper order; a null property is
    /// absent.
    /// </summary>
    public void Serialize(Stream stream)
    {

      // Enumerating this dictionary's values drives the write order below.
      var dictFields = this.CreateHelpers().ToDictionary(k => k.number, v => v);

      var writer = new ProtoWriter(stream, true);

      Dictionary<string, PropertyInfo> dictProps = this.GetType().GetProperties().ToDictionary(k => k.Name, p => p);
      IEnumerable<MethodInfo> methods = null;
      foreach (var help in dictFields.Values)
      {
        PropertyInfo prop;
        if (!string.IsNullOrEmpty(help.name)
          && dictProps.TryGetValue(help.name, out prop))
        {

          object prop_val = prop.GetValue(this, null);
          // A value-type property is never null here, so a plain int property is always written,
          // even when it holds 0.
          if (prop_val == null) continue;
          // The constructor gets the field number shifted left by three, the key layout whose low
          // three bits hold the wire type; field 5 gives 40.
          var coll_field = new ProtoFieldResult(help.number << 3) { name = help.name };

          if (help.kind != LabelKinds.Required)
          {
            // Optional or Repeated

            if ((prop.Attributes & PropertyAttributes.HasDefault) == PropertyAttributes.HasDefault)
            {
              object defaultValue = this.GetDefaultValue(coll_field.name);
            }
            else
            {
              // Built once per Serialize call as a deferred query, then re-enumerated by each
              // FirstOrDefault below.
              if (methods == null)
                methods = this.GetType()
                  .GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                  .Where(k => k.Name.StartsWith("ShouldSerialize"));

              // The first method whose name ends with the helper name is taken, so
              // ShouldSerializeFoo matches field Foo.
              var chkProperty = methods == null
                ? null
                : methods.FirstOrDefault(k => k.Name.EndsWith(help.name));
              
              if (chkProperty != null)
              {
                // The method must take no arguments and return bool, or the invoke or the cast
                // throws.
                bool canSerialize = (bool)chkProperty.Invoke(this, null);
              }

            }
          }
          
          // A packed flag sends the field down the array path even when its label is not Repeated.
          if (help.kind == LabelKinds.Repeated || help.ispacked)
          {
            // Write Array Value
            this.WriteArrayValue(writer, coll_field, help, prop_val);
          }
          else
          {
            // Write Single Value
            this.WriteValue(writer, coll_field, help, prop_val);
          }
        }
      }

      // Unmapped fields are written after the mapped ones, so the original interleaving is not
      // preserved. Each is written back with the wire type it was read with.
      writer.WriteAllMessages(writer.BaseStream, this.UninterpretedFields.ToArray());

    }

    /// <summary>
    /// Each cast unboxes, so the property must hold exactly the array type named for its ValueTypes
    /// case; Group and Message write nothing.
    /// </summary>
    private void WriteArrayValue(ProtoWriter writer, ProtoFieldResult field, ProtoFieldInfo helper, object value)
    {
      switch (helper.type)
      {
        case ValueTypes.Bool: writer.WriteMessage(field.number, (bool[])value, helper.ispacked); break;
        // Bytes and String overloads take no packed flag.
        case ValueTypes.Bytes: writer.WriteMessage(field.number, (byte[][])value); break;
        case ValueTypes.Double: writer.WriteMessage(field.number, (double[])value, helper.ispacked); break;
        // Enum shares the int path, so an enum property must already be stored as int for the cast
        // to succeed.
        case ValueTypes.Int32:
        case ValueTypes.Enum:
        case ValueTypes.SFixed32:
        case ValueTypes.SInt32: writer.WriteMessage(field.number, (int[])value, helper.ispacked); break;
        case ValueTypes.Fixed32:
        case ValueTypes.UInt32: writer.WriteMessage(field.number, (uint[])value, helper.ispacked); break;
        case ValueTypes.Int64:
        case ValueTypes.SFixed64:
        case ValueTypes.SInt64: writer.WriteMessage(field.number, (long[])value, helper.ispacked); break;
        case ValueTypes.UInt64:
        case ValueTypes.Fixed64: writer.WriteMessage(field.number, (ulong[])value, helper.ispacked); break;
        case ValueTypes.Float: writer.WriteMessage(field.number, (float[])value, helper.ispacked); break;
        case ValueTypes.String: writer.WriteMessage(field.number, (string[])value); break;
        case ValueTypes.Group:
        case ValueTypes.Message:
          break;
      }
    }

    /// <summary>
    /// Same type mapping as WriteArrayValue for one value, with the same exact-type unboxing rule
    /// and the same silent skip for Group and Message.
    /// </summary>
    private void WriteValue(ProtoWriter writer, ProtoFieldResult field, ProtoFieldInfo helper, object value)
    {
      switch (helper.type)
      {
        case ValueTypes.Bool: writer.WriteMessage(field.number, (bool)value); break;
        case ValueTypes.Bytes: writer.WriteMessage(field.number, (byte[])value); break;
        case ValueTypes.Double: writer.WriteMessage(field.number, (double)value); break;
        case ValueTypes.Int32:
        case ValueTypes.Enum:
        case ValueTypes.SFixed32:
        case ValueTypes.SInt32: writer.WriteMessage(field.number, (int)value); break;
        case ValueTypes.Fixed32:
        case ValueTypes.UInt32: writer.WriteMessage(field.number, (uint)value); break;
        case ValueTypes.Int64:
        case ValueTypes.SFixed64:
        case ValueTypes.SInt64: writer.WriteMessage(field.number, (long)value); break;
        case ValueTypes.UInt64:
        case ValueTypes.Fixed64: writer.WriteMessage(field.number, (ulong)value); break;
        case ValueTypes.Float: writer.WriteMessage(field.number, (float)value); break;
        case ValueTypes.String: writer.WriteMessage(field.number, (string)value); break;
        case ValueTypes.Group:
        case ValueTypes.Message:
          break;
      }
    }

    /// <summary>
    /// Returns the DefaultValueAttribute value cast to T, or default(T) when the property has none.
    /// </summary>
    private T GetDefaultValue<T>(string propertyName)
    {
      var attr = this.GetType().GetProperty(propertyName)
        .GetCustomAttributes(typeof(DefaultValueAttribute), false)
        .FirstOrDefault() as DefaultValueAttribute;

      return attr == null ? default(T) : (T)attr.Value;
    }
    /// <summary>
    /// Falls back from the attribute to the type's zero value: an int property with no attribute
    /// yields boxed 0, a string property yields null.
    /// </summary>
    private object GetDefaultValue(string propertyName)
    {
      PropertyInfo prop = this.GetType().GetProperty(propertyName);

      var attr = prop
        .GetCustomAttributes(typeof(DefaultValueAttribute), false)
        .FirstOrDefault() as DefaultValueAttribute;

      if (attr != null)
        return attr.Value;

      if (prop.PropertyType.IsValueType)
        return Activator.CreateInstance(prop.PropertyType);

      return null;
    }
  }
}
