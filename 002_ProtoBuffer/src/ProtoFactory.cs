/*
 * Turns protocol-buffer wire data into .NET objects and turns objects back into wire data, using
 * per-type field descriptors matched to properties by name. Parsing creates or takes an instance,
 * reads every field with ProtoReader against the descriptors, assigns each value through a
 * property accessor, and recurses into nested message payloads. Repeated values are appended:
 * arrays are regrown and lists are lazily created. Serializing walks the descriptors in order,
 * skips optional values equal to their default, and writes each value through the ProtoWriter
 * overload for its value type. Fields the parser could not match are kept and written back after
 * the known ones. Descriptors come from a static registry, which also caches the ones built by
 * reflecting a type's properties and attributes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ProtoBuffer.Helpers.FastProperty;
using ProtoBuffer.Serialization;

namespace ProtoBuffer
{    
    /// <summary>
    /// Stateless static entry points; the only state is the attribute cache and the descriptor
    /// registry below, both static and shared by every caller.
    /// </summary>
    public class ProtoFactory
    {
        /// <summary>
        /// Per type, per property: the ProtoMemberAttribute found on that property, or null when it
        /// has none, so each property is inspected only once.
        /// </summary>
        private static Dictionary<Type, Dictionary<PropertyInfo, ProtoMemberAttribute>> _cachedAttribs = new Dictionary<Type, Dictionary<PropertyInfo, ProtoMemberAttribute>>();
        /// <summary>
        /// Metadata properties that parsing fills itself; reflection leaves them out of the field
        /// list unless the attribute gives them a positive number.
        /// </summary>
        static List<string> excludeMembers = new List<string> {"PresentFieldList", "UninterpretedFields"}; 
      
        /// <summary>
        /// Wraps the bytes in a MemoryStream for the stream overload; the instance is built from
        /// the type argument and then cast to T.
        /// </summary>
        public static T CreateMessage<T>(Type type, byte[] messageData)
        {
            // create a message that we will be parsing
            using (var stream = new MemoryStream(messageData))
            {
                return CreateMessage<T>(type, stream);
            }
        }

        /// <summary>
        /// Activator.CreateInstance needs a public parameterless constructor on the type, and the
        /// cast throws when the created type is not a T.
        /// </summary>
        public static T CreateMessage<T>(Type type, Stream stream)
        {
            T message = (T)Activator.CreateInstance(type);
            CreateMessageCore(message, stream);
            return message;
        }

        /// <summary>
        /// Same as the generic byte overload, but the caller gets the instance back as object.
        /// </summary>
        public static object CreateMessage(Type type, byte[] messageData)
        {
            // create a message that we will be parsing
            using (var stream = new MemoryStream(messageData))
            {
                return CreateMessage(type, stream);
            }
        }

        /// <summary>
        /// Used for nested messages, where the target type is only known as a property or element
        /// type at run time.
        /// </summary>
        public static object CreateMessage(Type type, Stream stream)
        {
            var message = Activator.CreateInstance(type);
            CreateMessageCore(message, stream);
            return message;
        }

        /// <summary>
        /// Shorthand for when the message type is T itself.
        /// </summary>
        public static T CreateMessage<T>(byte[] messageData)
        {
            // create a message that we will be parsing
            using (var stream = new MemoryStream(messageData))
            {
                return CreateMessage<T>(stream);
            }
        }

        /// <summary>
        /// CreateInstance&lt;T&gt; requires T to have a public parameterless constructor.
        /// </summary>
        public static T CreateMessage<T>(Stream stream)
        {
            T message = Activator.CreateInstance<T>();
            CreateMessageCore(message, stream);
            return message;
        }

        /// <summary>
        /// Fills an instance the caller already has instead of creating one.
        /// </summary>
        public static void ReadMessage<T>(T source, byte[] messageData)
        {
            using (var stream = new MemoryStream(messageData))
            {
                ReadMessage(source, stream);
            }
        }

        /// <summary>
        /// Repeated fields are appended to whatever lists or arrays the instance already holds, and
        /// the field-number and unmatched-field lists are extended rather than replaced when the
        /// instance exposes them.
        /// </summary>
        public static void ReadMessage<T>(T source, Stream stream)
        {
            CreateMessageCore(source, stream);
        }

        /// <summary>
        /// Shared by every parse entry point: reads all fields from the stream, stores each in its
        /// property or in the unmatched list, and finally records the metadata.
        /// </summary>
        private static void CreateMessageCore<T>(T source, Stream stream)
        {
            Type type = source.GetType();
            IProtoSupportSerialization src = source is IProtoSupportSerialization ? (IProtoSupportSerialization)source : null;
            // Helpers supplied by the object take precedence over the registry. CreateHelpers returns
            // the registered helpers, or reflects them for a type that was never registered.
            ProtoFieldInfo[] helpers = src == null ? CreateHelpers(type) : src.CreateHelpers() ?? CreateHelpers(type);
            // Accessors are looked up by the descriptor name carried on each read field.
            PropertyAccessorCollection accessorCollection = PropertyAccessorCollection.Create(type);

            var lookup = helpers.ToLookup(k => k.number, v => v);

            using (var reader = new ProtoReader(stream, true))
            {                
                // Each result carries the field number, the property name and the decoded value;
                // they are handled in the order the reader returns them.
                var messages = reader.ReadAllMessages(helpers);
                // Every number seen is recorded, including unmatched ones, and a repeated field
                // adds one entry per occurrence.
                var fields = new List<int>();
                var uninterpretedFields = new List<ProtoFieldResult>();
                foreach (var field in messages)
                {
                    fields.Add(field.number);

                    // Matched by number, the first descriptor wins; a number with no descriptor is
                    // kept raw so it can be written back on serialization.
                    var fieldInfo = helpers.FirstOrDefault(k => k.number == field.number);
                    if (fieldInfo == null)
                    {
                        uninterpretedFields.Add(field);
                        continue;
                    }
                    var property = accessorCollection.GetProperty(field.name);
                    // Only the descriptor's kind decides between appending to a collection and
                    // assigning a single value.
                    if (fieldInfo.kind == LabelKinds.Repeated)
                    {
                        AppendRepeated(stream, source, field, fieldInfo, property);
                    }
                    else
                    {
                        Append(stream, source, field, fieldInfo, property);
                    }
                }
                // Runs after the whole stream is consumed, so both lists are complete before they
                // are stored.
                AppendMeta(source, src, accessorCollection, fields, uninterpretedFields);
            }
        }

        /// <summary>
        /// Stores the field numbers seen and the unmatched fields on the message; an empty list
        /// leaves the message untouched.
        /// </summary>
        private static void AppendMeta<T>(T source, IProtoSupportSerialization src, PropertyAccessorCollection propertyCollection, 
            List<int> presentFieldList, List<ProtoFieldResult> uninterpretedFields)
        {
            if (presentFieldList.Count > 0)
            {
                // When the interface exposes an existing list, the new entries are appended to it;
                // otherwise a settable property of that name gets the freshly built list.
                if (src != null && src.PresentFieldList != null)
                {
                    src.PresentFieldList.AddRange(presentFieldList);
                }
                else
                {
                    var core = propertyCollection.GetProperty("PresentFieldList");
                    if (core != null && core.HasSetter)
                    {
                        core.SetValue(source, presentFieldList);
                    }
                }
            }
            if (uninterpretedFields.Count > 0)
            {
                if (src != null && src.UninterpretedFields != null)
                {
                    src.UninterpretedFields.AddRange(uninterpretedFields);
                }
                else
                {
                    // Found by name only, so a type that does not implement the interface can
                    // still receive the unmatched fields.
                    var core = propertyCollection.GetProperty("UninterpretedFields");
                    if (core != null && core.HasSetter)
                    {
                        core.SetValue(source, uninterpretedFields);
                    }
                }
            }
        }

        /// <summary>
        /// Assigns one non-repeated value; for a message field the payload bytes are parsed into a
        /// new instance of the property's type.
        /// </summary>
        private static void Append<T>(Stream stream, T source, ProtoFieldResult field, ProtoFieldInfo fieldInfo, IPropertyAccessor propertyAccessor)
        {
            if (fieldInfo.type == ValueTypes.Message)
            {
                // The recursive parse is used only when the payload is a byte array and the
                // property type implements IProtoSupportSerialization.
                if (field.value is byte[] && typeof(IProtoSupportSerialization).IsAssignableFrom(propertyAccessor.PropertyInfo.PropertyType))
                {
                    var message = CreateMessage(propertyAccessor.PropertyInfo.PropertyType, field.value as byte[]);
                    propertyAccessor.SetValue(source, message);
                }                
                else
                {
                    // Any other message payload is kept raw on the parent; a parent that does not
                    // implement the interface does not store it.
                    var parent = source as IProtoSupportSerialization;
                    if (parent != null) parent.UninterpretedFields.Add(field);
                }
            }
            else
            {
                // Scalars are stored as the reader produced them, with no conversion in this
                // method.
                propertyAccessor.SetValue(source, field.value);
            }
        }

        /// <summary>
        /// Appends one occurrence of a repeated field; an array property is replaced by a longer
        /// copy, while a list is created when null and then added to.
        /// </summary>
        private static void AppendRepeated<T>(Stream stream, T source, ProtoFieldResult field, ProtoFieldInfo fieldInfo, IPropertyAccessor propertyAccessor)
        {
            IList list = propertyAccessor.GetValue(source) as IList;
            var propertyType = propertyAccessor.PropertyInfo.PropertyType;
            // With no current value the declared property type decides; otherwise the runtime
            // object does.
            var isArray = list == null ? propertyType.IsArray : list is Array;
            // Message elements are parsed only when the element type (array element or first
            // generic argument) implements IProtoSupportSerialization.
            var isMessage = fieldInfo != null && fieldInfo.type == ValueTypes.Message && IsMessage(propertyType);
            if (list == null || isArray)
            {
                // For arrays the new value is already placed in the returned copy; for a null list
                // this returns an empty List<T> that the code below fills.
                list = CreateOrResizeArray(list, field, fieldInfo, propertyType, isArray, isMessage);
                if (list != null)
                    propertyAccessor.SetValue(source, list);
                else
                    throw new Exception();
            }

            // Arrays were finished above, so only list properties still need the value added.
            if (!isArray)
            {
                if (isMessage)
                {
                    // The element type is the first generic argument of the property type, and
                    // each occurrence adds one parsed message.
                    var message = CreateMessage(propertyType.GetGenericArguments()[0], field.value as byte[]);
                    list.Add(message);
                }
                else if (field.value is Array && fieldInfo.type != ValueTypes.Bytes)
                {
                    // A packed run is flattened into the list: a List<int> holding 1, 2 that reads
                    // a packed payload of 3, 4, 5 ends up holding 1, 2, 3, 4, 5.
                    var sourceList = list;
                    foreach (var item in (field.value as Array))
                    {
                        sourceList.Add(item);
                    }                   
                }
                else
                {
                    // A single element, or a whole byte array for a bytes field, is added as one
                    // item.
                    list.Add(field.value);
                }
            }
        }

        /// <summary>
        /// For arrays, allocates a new array of the property's element type, copies the old items,
        /// then places the new value; for lists, only creates an empty List of the first generic
        /// argument.
        /// </summary>
        private static IList CreateOrResizeArray(IList list, ProtoFieldResult field, ProtoFieldInfo fieldInfo, Type propertyType, bool isArray, bool isMessage)
        {
            if (isArray)
            {
                var sourceLength = list == null ? 0 : list.Count;
                // A packed run as read (any array but a bytes element) adds its whole element
                // count to the array; any other value adds exactly one slot. For example, an array
                // of 3 items plus a packed payload of 4 values becomes a new array of 7.
                var isRun = !isMessage && field.value is Array && fieldInfo.type != ValueTypes.Bytes;
                var destLength = isRun
                    ? (field.value as IList).Count + sourceLength
                    : sourceLength + 1;

                // Array.CreateInstance uses the element type, so the copied and appended values
                // must be assignable to it.
                var res = Array.CreateInstance(propertyType.GetElementType(), destLength);
                if (list != null) list.CopyTo(res, 0);

                list = res;

                if (isRun)
                    (field.value as IList).CopyTo(res, sourceLength);
                else if (isMessage)
                    list[sourceLength] = CreateMessage(propertyType.GetElementType(), field.value as byte[]);
                else
                    list[sourceLength] = field.value;

            }
            else
            {
                // The new list's element type is the property's first generic argument, so the
                // property must accept a List<T>.
                var listType = typeof(List<>).MakeGenericType(propertyType.GetGenericArguments()[0]);
                list = Activator.CreateInstance(listType) as IList;
            }
            return list;
        }

        /// <summary>
        /// True when the array element type, or else the first generic argument, implements
        /// IProtoSupportSerialization; a non-generic, non-array type gives false.
        /// </summary>
        private static bool IsMessage(Type propertyType)
        {
            if (propertyType.IsArray)
                return typeof (IProtoSupportSerialization).IsAssignableFrom(propertyType.GetElementType());
            return propertyType.IsGenericType && typeof(IProtoSupportSerialization).IsAssignableFrom(propertyType.GetGenericArguments()[0]);
        }

        /// <summary>
        /// Writes the message's properties in the order of the descriptors the message itself
        /// returns, then appends any unmatched fields kept from parsing.
        /// </summary>
        public static void CreateStream(IProtoSupportSerialization message, Stream outStream)
        {
            ProtoFieldInfo[] helpers = message.CreateHelpers();
            PropertyAccessorCollection accessorCollection = PropertyAccessorCollection.Create(message.GetType());

            using (var writer = new ProtoWriter(outStream, true))
            {
                foreach (var field in helpers)
                {
                    // The descriptor name must match a property that the accessor collection can
                    // find.
                    IPropertyAccessor property = accessorCollection.GetProperty(field.name);
                    object value = property.GetValue(message);

                    // Repeated or packed fields are written from their list; a null one is absent.
                    // Any other value that is not an IList falls through to the single-value path below.
                    if(field.kind == LabelKinds.Repeated || field.ispacked)
                    {
                        if (value == null) continue;
                        if (value is IList)
                        {
                            // Empty collections are skipped entirely, so nothing is written for a
                            // zero-length repeated field.
                            if ((field.kind == LabelKinds.Optional || field.kind == LabelKinds.Repeated) && (value == null || (value as IList).Count <= 0))
                                continue;
                            switch (field.type)
                            {                                
                                // Group fields write nothing.
                                case ValueTypes.Group:
                                    break;
                                case ValueTypes.Bool:
                                    // Each case accepts either the exact array type or a List of
                                    // that element type and passes the ispacked flag to the
                                    // writer.
                                    writer.WriteMessage(field.number, value as bool[] ?? (value as List<bool>).ToArray(), field.ispacked);
                                    break;
                                case ValueTypes.Bytes:
                                    // Bytes and string collections are passed without a packing
                                    // flag.
                                    writer.WriteMessage(field.number, value as byte[][] ?? (value as List<byte[]>).ToArray());
                                    break;
                                case ValueTypes.Double:
                                    writer.WriteMessage(field.number, value as double[] ?? (value as List<double>).ToArray(), field.ispacked);
                                    break;
                                case ValueTypes.Enum:
                                    // Enum elements of any list type are converted one by one with
                                    // Convert.ToInt32 into an int array.
                                    writer.WriteMessage(field.number, value as int[] ?? ((IList)value).Cast<object>().Select(k => Convert.ToInt32(k)).ToArray(), false, false, field.ispacked);
                                    break;
                                case ValueTypes.Fixed32:
                                    // The first flag is set only for the Fixed and SFixed cases;
                                    // in the signed cases a second flag is set only for SInt32 and
                                    // SInt64.
                                    writer.WriteMessage(field.number, value as uint[] ?? (value as List<uint>).ToArray(), true, field.ispacked);
                                    break;
                                case ValueTypes.Fixed64:
                                    writer.WriteMessage(field.number, value as ulong[] ?? (value as List<ulong>).ToArray(), true, field.ispacked);
                                    break;
                                case ValueTypes.Float:
                                    writer.WriteMessage(field.number, value as float[] ?? (value as List<float>).ToArray(), field.ispacked);
                                    break;
                                case ValueTypes.Int32:
                                    writer.WriteMessage(field.number, value as int[] ?? (value as List<int>).ToArray(), false, false, field.ispacked);
                                    break;
                                case ValueTypes.Int64:
                                    writer.WriteMessage(field.number, value as long[] ?? (value as List<long>).ToArray(), false, false, field.ispacked);
                                    break;
                                case ValueTypes.Message:
                                    // Each element is serialized into its own buffer and written
                                    // as a byte array under the same field number, so a list of
                                    // three messages produces three entries; elements must
                                    // implement IProtoSupportSerialization.
                                    foreach (var item in (value as IList))
                                    {
                                        using (var stream = new MemoryStream())
                                        {
                                            CreateStream(item as IProtoSupportSerialization, stream);
                                            writer.WriteMessage(field.number, stream.ToArray());
                                        }
                                    }
                                    break;
                                case ValueTypes.SFixed32:
                                    writer.WriteMessage(field.number, value as int[] ?? (value as List<int>).ToArray(), true, false, field.ispacked);
                                    break;
                                case ValueTypes.SFixed64:
                                    writer.WriteMessage(field.number, value as long[] ?? (value as List<long>).ToArray(), true, false, field.ispacked);
                                    break;
                                case ValueTypes.SInt32:
                                    writer.WriteMessage(field.number, value as int[] ?? (value as List<int>).ToArray(), false, true, field.ispacked);
                                    break;
                                case ValueTypes.SInt64:
                                    writer.WriteMessage(field.number, value as long[] ?? (value as List<long>).ToArray(), false, true, field.ispacked);
                                    break;
                                case ValueTypes.String:
                                    writer.WriteMessage(field.number, value as string[] ?? (value as List<string>).ToArray());
                                    break;
                                case ValueTypes.UInt32:
                                    writer.WriteMessage(field.number, value as uint[] ?? (value as List<uint>).ToArray(), false, field.ispacked);
                                    break;
                                case ValueTypes.UInt64:
                                    writer.WriteMessage(field.number, value as ulong[] ?? (value as List<ulong>).ToArray(), false, field.ispacked);
                                    break;
                                default:
                                    throw new Exception();
                            }
                            // Skips the single-value path once the collection has been written.
                            continue;
                        }                       
                    }
                    // Only optional fields are compared with a default; all other kinds are always
                    // written.
                    if (field.kind == LabelKinds.Optional)
                    {
                        object defaultValue;
                        // The default is the declared one, else the zero value of a value type,
                        // else null; an optional int holding 0 with no declared default is not
                        // written, and a null string is not written.
                        if (field.default_value != null) defaultValue = field.default_value;
                        else if (field.kind == LabelKinds.Optional && property.PropertyInfo.PropertyType.IsValueType)
                            defaultValue = Activator.CreateInstance(property.PropertyInfo.PropertyType);
                        else
                            defaultValue = null;
                        // object.Equals on boxed values compares type as well as value, so a
                        // declared default must already be boxed in the property's type.
                        if (object.Equals(value, defaultValue))
                            continue;
                    }
                    // The casts below unbox, so the boxed value must be exactly the type named in
                    // its case, except where noted.
                    switch (field.type)
                    {
                        case ValueTypes.Group:
                            break;
                        case ValueTypes.Bool:
                            writer.WriteMessage(field.number, (bool)value);
                            break;
                        case ValueTypes.Bytes:
                            writer.WriteMessage(field.number, (byte[])value);
                            break;
                        case ValueTypes.Double:
                            writer.WriteMessage(field.number, (double)value);
                            break;
                        case ValueTypes.Enum:
                            writer.WriteMessage(field.number, (int)value, false, false);
                            break;
                        case ValueTypes.Fixed32:
                            writer.WriteMessage(field.number, (uint)value, true);
                            break;
                        case ValueTypes.Fixed64:
                            writer.WriteMessage(field.number, (ulong)value, true);
                            break;
                        case ValueTypes.Float:
                            writer.WriteMessage(field.number, (float)value);
                            break;
                        case ValueTypes.Int32:
                            // Int32 also accepts other boxed integral values, such as a short or
                            // an enum, by converting them with Convert.ToInt32.
                            if(!(value is Int32)) writer.WriteMessage(field.number, Convert.ToInt32(value), false, false); else
                            writer.WriteMessage(field.number, (int)value, false, false);
                            break;
                        case ValueTypes.Int64:
                            writer.WriteMessage(field.number, (long)value, false, false);
                            break;
                        // The nested message is serialized into its own buffer first and written
                        // as one byte array.
                        case ValueTypes.Message:
                            using (var stream = new MemoryStream())
                            {
                                CreateStream(value as IProtoSupportSerialization, stream);
                                writer.WriteMessage(field.number, stream.ToArray());
                            }
                            break;
                        case ValueTypes.SFixed32:
                            writer.WriteMessage(field.number, (int)value, true, false);
                            break;
                        case ValueTypes.SFixed64:
                            writer.WriteMessage(field.number, (long)value, true, false);
                            break;
                        case ValueTypes.SInt32:
                            writer.WriteMessage(field.number, (int)value, false, true);
                            break;
                        case ValueTypes.SInt64:
                            writer.WriteMessage(field.number, (long)value, false, true);
                            break;
                        case ValueTypes.String:
                            writer.WriteMessage(field.number, (string)value);
                            break;
                        case ValueTypes.UInt32:
                            writer.WriteMessage(field.number, (uint)value, false);
                            break;
                        case ValueTypes.UInt64:
                            writer.WriteMessage(field.number, (ulong)value, false);
                            break;
                        default:
                            throw new Exception();
                    }

                }
                // Fields kept unmatched at parse time are written after all known fields, so they
                // survive a parse and write round trip.
                var messages = message.UninterpretedFields;
                if (messages != null)
                    writer.WriteAllMessages(outStream, messages.ToArray());
            }
        }

        /// <summary>
        /// The returned MemoryStream is not rewound here; a reader has to set Position before
        /// reading it.
        /// </summary>
        public static Stream CreateStream(IProtoSupportSerialization message)
        {
            var stream = new MemoryStream();
            CreateStream(message, (Stream)stream);
            return stream;
        }

        /// <summary>
        /// Same writing rules as CreateStream, but for objects that do not implement
        /// IProtoSupportSerialization; those that do are handed straight to CreateStream.
        /// </summary>
        public static void CreateStreamFromUnknown(object message, Stream outStream)
        {
            
            if (message is IProtoSupportSerialization)
            {
                CreateStream(message as IProtoSupportSerialization, outStream);
                return;
            } 
            // Descriptors come from the registry, or are reflected and cached, since the object
            // cannot supply its own.
            ProtoFieldInfo[] helpers = CreateHelpers(message.GetType());
            PropertyAccessorCollection accessorCollection = PropertyAccessorCollection.Create(message.GetType());

            using (var writer = new ProtoWriter(outStream, true))
            {
                foreach (var field in helpers)
                {
                    IPropertyAccessor property = accessorCollection.GetProperty(field.name);
                    object value = property.GetValue(message);

                    // Repeated and packed values follow the same rules as in CreateStream.
                    if (field.kind == LabelKinds.Repeated || field.ispacked)
                    {
                        if (value == null) continue;
                        if (value is IList)
                        {
                            // Zero-length collections produce no output.
                            if ((field.kind == LabelKinds.Optional || field.kind == LabelKinds.Repeated) && (value == null || (value as IList).Count <= 0))
                                continue;
                            switch (field.type)
                            {
                                case ValueTypes.Group:
                                    break;
                                case ValueTypes.Bool:
                                    writer.WriteMessage(field.number, value as bool[] ?? (value as List<bool>).ToArray(), field.ispacked);
                                    break;
                                case ValueTypes.Bytes:
                                    writer.WriteMessage(field.number, value as byte[][] ?? (value as List<byte[]>).ToArray());
                                    break;
                                case ValueTypes.Double:
                                    writer.WriteMessage(field.number, value as double[] ?? (value as List<double>).ToArray(), field.ispacked);
                                    break;
                                case ValueTypes.Enum:
                                    writer.WriteMessage(field.number, value as int[] ?? ((IList)value).Cast<object>().Select(k => Convert.ToInt32(k)).ToArray(), false, false, field.ispacked);
                                    break;
                                case ValueTypes.Fixed32:
                                    writer.WriteMessage(field.number, value as uint[] ?? (value as List<uint>).ToArray(), true, field.ispacked);
                                    break;
                                case ValueTypes.Fixed64:
                                    writer.WriteMessage(field.number, value as ulong[] ?? (value as List<ulong>).ToArray(), true, field.ispacked);
                                    break;
                                case ValueTypes.Float:
                                    writer.WriteMessage(field.number, value as float[] ?? (value as List<float>).ToArray(), field.ispacked);
                                    break;
                                case ValueTypes.Int32:
                                    writer.WriteMessage(field.number, value as int[] ?? (value as List<int>).ToArray(), false, false, field.ispacked);
                                    break;
                                case ValueTypes.Int64:
                                    writer.WriteMessage(field.number, value as long[] ?? (value as List<long>).ToArray(), false, false, field.ispacked);
                                    break;
                                case ValueTypes.Message:
                                    foreach (var item in (value as IList))
                                    {
                                        using (var stream = new MemoryStream())
                                        {
                                            // Nested elements go back through this method, so they
                                            // may be plain objects or interface implementations.
                                            CreateStreamFromUnknown(item, stream);
                                            writer.WriteMessage(field.number, stream.ToArray());
                                        }
                                    }
                                    break;
                                case ValueTypes.SFixed32:
                                    writer.WriteMessage(field.number, value as int[] ?? (value as List<int>).ToArray(), true, false, field.ispacked);
                                    break;
                                case ValueTypes.SFixed64:
                                    writer.WriteMessage(field.number, value as long[] ?? (value as List<long>).ToArray(), true, false, field.ispacked);
                                    break;
                                case ValueTypes.SInt32:
                                    writer.WriteMessage(field.number, value as int[] ?? (value as List<int>).ToArray(), false, true, field.ispacked);
                                    break;
                                case ValueTypes.SInt64:
                                    writer.WriteMessage(field.number, value as long[] ?? (value as List<long>).ToArray(), false, true, field.ispacked);
                                    break;
                                case ValueTypes.String:
                                    writer.WriteMessage(field.number, value as string[] ?? (value as List<string>).ToArray());
                                    break;
                                case ValueTypes.UInt32:
                                    writer.WriteMessage(field.number, value as uint[] ?? (value as List<uint>).ToArray(), false, field.ispacked);
                                    break;
                                case ValueTypes.UInt64:
                                    writer.WriteMessage(field.number, value as ulong[] ?? (value as List<ulong>).ToArray(), false, field.ispacked);
                                    break;
                                default:
                                    throw new Exception();
                            }
                            continue;
                        }
                    }
                    // Optional values equal to the declared or zero default are skipped, as in
                    // CreateStream.
                    if (field.kind == LabelKinds.Optional)
                    {
                        object defaultValue;
                        if (field.default_value != null) defaultValue = field.default_value;
                        else if (field.kind == LabelKinds.Optional && property.PropertyInfo.PropertyType.IsValueType)
                            defaultValue = Activator.CreateInstance(property.PropertyInfo.PropertyType);
                        else
                            defaultValue = null;
                        if (object.Equals(value, defaultValue))
                            continue;
                    }
                    switch (field.type)
                    {
                        case ValueTypes.Group:
                            break;
                        case ValueTypes.Bool:
                            writer.WriteMessage(field.number, (bool)value);
                            break;
                        case ValueTypes.Bytes:
                            writer.WriteMessage(field.number, (byte[])value);
                            break;
                        case ValueTypes.Double:
                            writer.WriteMessage(field.number, (double)value);
                            break;
                        case ValueTypes.Enum:
                            writer.WriteMessage(field.number, (int)value, false, false);
                            break;
                        case ValueTypes.Fixed32:
                            writer.WriteMessage(field.number, (uint)value, true);
                            break;
                        case ValueTypes.Fixed64:
                            writer.WriteMessage(field.number, (ulong)value, true);
                            break;
                        case ValueTypes.Float:
                            writer.WriteMessage(field.number, (float)value);
                            break;
                        case ValueTypes.Int32:
                            // Non-int boxed values are converted to int for Int32 fields; every
                            // other case unboxes exactly.
                            if (!(value is Int32)) writer.WriteMessage(field.number, Convert.ToInt32(value), false, false);
                            else writer.WriteMessage(field.number, (int)value, false, false);
                            break;
                        case ValueTypes.Int64:
                            writer.WriteMessage(field.number, (long)value, false, false);
                            break;
                        case ValueTypes.Message:
                            using (var stream = new MemoryStream())
                            {
                                // A nested value is serialized by this same method into its own
                                // buffer and then written as bytes.
                                CreateStreamFromUnknown(value, stream);
                                writer.WriteMessage(field.number, stream.ToArray());
                            }
                            break;
                        case ValueTypes.SFixed32:
                            writer.WriteMessage(field.number, (int)value, true, false);
                            break;
                        case ValueTypes.SFixed64:
                            writer.WriteMessage(field.number, (long)value, true, false);
                            break;
                        case ValueTypes.SInt32:
                            writer.WriteMessage(field.number, (int)value, false, true);
                            break;
                        case ValueTypes.SInt64:
                            writer.WriteMessage(field.number, (long)value, false, true);
                            break;
                        case ValueTypes.String:
                            writer.WriteMessage(field.number, (string)value);
                            break;
                        case ValueTypes.UInt32:
                            writer.WriteMessage(field.number, (uint)value, false);
                            break;
                        case ValueTypes.UInt64:
                            writer.WriteMessage(field.number, (ulong)value, false);
                            break;
                        default:
                            throw new Exception();
                    }

                }
                // Unmatched fields are found by property name and are written only when that
                // property holds a List<ProtoFieldResult>.
                var messages = accessorCollection.GetProperty("UninterpretedFields")?.GetValue(message) as List<ProtoFieldResult>;
                if (messages != null)
                    writer.WriteAllMessages(outStream, messages.ToArray());
            }
        }

        /// <summary>
        /// Returns a new MemoryStream that is not rewound; interface implementations go through
        /// CreateStream.
        /// </summary>
        public static Stream CreateStreamFromUnknown(object message)
        {
            if (message is IProtoSupportSerialization)
            {
                return CreateStream(message as IProtoSupportSerialization);
            }
            var stream = new MemoryStream();
            CreateStreamFromUnknown(message, (Stream)stream);
            return stream;
        }

        /// <summary>
        /// Registry from type to field descriptors, created on first use; it holds explicit
        /// registrations and also the descriptors cached by CreateHelpers.
        /// </summary>
        private static Hashtable _GlobalHelpers;

        /// <summary>
        /// Registering a type replaces any earlier or reflected descriptors; parsing and
        /// CreateStreamFromUnknown then use these whenever the object supplies none of its own.
        /// </summary>
        public static void AddHelper(Type type, params ProtoFieldInfo[] fieldInfos)
        {
            if (_GlobalHelpers == null) _GlobalHelpers = new Hashtable();
            _GlobalHelpers[type] = fieldInfos;
        }

        /// <summary>
        /// After removal, the next CreateHelpers call for the type reflects its properties again.
        /// </summary>
        public static void RemoveHelper(Type type)
        {
            if (_GlobalHelpers != null)
                _GlobalHelpers.Remove(type);            
        }

        /// <summary>
        /// Returns null for a type with no entry and, unlike CreateHelpers, never reflects; the
        /// Hashtable indexer gives null for a missing key.
        /// </summary>
        public static ProtoFieldInfo[] GetHelpers(Type type)
        {
            if (_GlobalHelpers == null) return null;
            var fields = _GlobalHelpers[type] as ProtoFieldInfo[];
            return fields;
        }

        /// <summary>
        /// Looks up the attribute in the per-type cache and, on a miss, reads it with inheritance
        /// and stores the result, a null result included.
        /// </summary>
        private static ProtoMemberAttribute GetAttributes(Type type, PropertyInfo prop)
        {
            ProtoMemberAttribute res;
            Dictionary<PropertyInfo, ProtoMemberAttribute> typeAttribs;
            if (_cachedAttribs.TryGetValue(type, out typeAttribs))
            {
                if (typeAttribs.TryGetValue(prop, out res))
                    return res;
            }
            else _cachedAttribs[type]= typeAttribs = new Dictionary<PropertyInfo, ProtoMemberAttribute>();

            // Only the first ProtoMemberAttribute is used when a property carries more than one.
            var obj = prop.GetCustomAttributes(typeof (ProtoMemberAttribute), true).FirstOrDefault() as ProtoMemberAttribute;
            typeAttribs[prop] = res = obj;
            return res;
        }

        /// <summary>
        /// Returns the registered descriptors for the type, or builds them from its writable
        /// properties and caches them; numberMap is used only on a call that builds, because later
        /// calls return the cached array.
        /// </summary>
        public static ProtoFieldInfo[] CreateHelpers(Type type, Dictionary<int,int> numberMap = null)
        {
            var res = _GlobalHelpers != null ? _GlobalHelpers[type] as ProtoFieldInfo[] : null;
            if (res != null) return res;

            // Properties are visited in the order EnumeratePropertiesOrdered yields them, and that
            // order is both the serialization order and the index space of numberMap.
            var accessors = PropertyAccessorCollection.Create(type);
            var fields = new List<ProtoFieldInfo>(accessors.Count);

            // Counts included properties only, so numberMap keys are zero-based positions among
            // the fields that are kept.
            int index = 0;

            // Numbers already taken, explicit or mapped, which the auto-numbering pass below
            // skips.
            var tagNumbers = new List<int>();

            foreach (var prop in accessors.EnumeratePropertiesOrdered())
            {
                // Read-only properties never become fields.
                if (prop.PropertyInfo.CanWrite && prop.HasSetter)
                {
                    var propertyType = prop.PropertyInfo.PropertyType;
                    var attr = GetAttributes(type, prop.PropertyInfo);
                    // An attribute Number of 0 always excludes the property; the metadata names
                    // are excluded unless given a number of 1 or more.
                    if (attr?.Number == 0 || ((attr == null || attr.Number < 1) && excludeMembers.IndexOf(prop.PropertyInfo.Name) != -1))
                        continue;
                    var field = new ProtoFieldInfo();
                    field.name = prop.PropertyInfo.Name;
                    // No attribute, or Number -1, means unnumbered: numberMap can supply a number,
                    // otherwise -1 marks the field for the pass below.
                    if (attr == null || attr.Number == -1)
                    {
                        int n;
                        if (numberMap != null && numberMap.TryGetValue(index, out n))
                            tagNumbers.Add(field.number = n);
                        else
                            field.number = -1;
                    }
                    else tagNumbers.Add(field.number = attr.Number);

                    // A byte[] is one bytes value rather than a repeated field; any other array or
                    // IList is repeated.
                    if (propertyType != typeof(byte[]) && 
                        (propertyType.IsArray || typeof(IList).IsAssignableFrom(propertyType)))
                    {
                        // The element type is the array element type or the first generic argument
                        // of the list type.
                        var itemType = propertyType.IsArray ? propertyType.GetElementType() : propertyType.GetGenericArguments()[0];
                        field.kind = LabelKinds.Repeated;
                        if (itemType != typeof(byte[]) && (itemType.IsArray || typeof(IList).IsAssignableFrom(itemType)))
                        {
                            var childType = propertyType.IsArray ? propertyType.GetElementType() : propertyType.GetGenericArguments()[0];
                            // When elements are themselves arrays or lists, packing follows
                            // whether that element type is a value type.
                            field.ispacked = childType.IsValueType;
                        }
                        else if(itemType.IsValueType)
                        {
                            // Repeated value-type elements, such as int in List<int>, are packed
                            // by default.
                            field.ispacked = true;
                        }
                        
                        // The wire type is taken from the element, so an int[] becomes a repeated
                        // Int32 field.
                        field.type = GetValueType(itemType, null);
                    }
                    else if (propertyType.IsValueType)
                    {
                        // Every non-collection property starts out optional, so its default is
                        // skipped when writing.
                        field.kind = LabelKinds.Optional;
                        field.type = GetValueType(propertyType, null);
                    }
                    else
                    {
                        field.kind = LabelKinds.Optional;
                        field.type = GetValueType(propertyType, null);
                    }
                    // Explicit attribute settings override the inferred type, kind and packing; a
                    // DefaultValueAttribute is read only when a ProtoMemberAttribute is present.
                    if (attr != null)
                    {
                        if (attr.DataType != ValueTypes.Unknown)
                        {
                            field.type = attr.DataType;
                        }
                        if (attr.Kind != LabelKinds.NotDefined)
                        {
                            field.kind = attr.Kind;
                        }
                        if (attr.PackMode != ProtoPackMode.NotSet)
                        {
                            field.ispacked = attr.PackMode == ProtoPackMode.Packed;
                        }
                        // The declared default, in the property's type, is what the writer omits.
                        var def = prop.PropertyInfo.GetCustomAttributes(typeof(System.ComponentModel.DefaultValueAttribute), true).FirstOrDefault() as System.ComponentModel.DefaultValueAttribute;
                        if (def?.Value != null)
                        {
                            // Enums go through Enum.ToObject and other types through
                            // Convert.ChangeType, so a default of 5 on a long property is stored
                            // as a boxed long.
                            field.default_value = propertyType.IsEnum ? Enum.ToObject(propertyType, def.Value) : Convert.ChangeType(def.Value, propertyType);
                        }
                    }
                    fields.Add(field);
                    // Advances only for kept properties, matching the positions numberMap refers
                    // to.
                    index++;
                }
            }

            // Runs only when some fields are still unnumbered, since only assigned numbers were
            // recorded.
            if(tagNumbers.Count < fields.Count)
            {                
                // Unnumbered fields get the lowest free numbers in property order: with explicit
                // numbers 1 and 3, two unnumbered fields get 2 and 4.
                int tmpNumber = 1;
                foreach(var field in fields)
                {
                    if (field.number != -1) continue;
                    while (tagNumbers.IndexOf(tmpNumber) != -1) tmpNumber++;
                    // The counter only moves forward, so two unnumbered fields never receive the
                    // same number.
                    field.number = tmpNumber ++;
                }
            }

            // The built descriptors are cached in the same registry that AddHelper fills, so later
            // calls and parses reuse them.
            if(_GlobalHelpers == null) _GlobalHelpers = new Hashtable();
            _GlobalHelpers[type] = res = fields.ToArray();

            return res;
        }

        /// <summary>
        /// Maps a CLR type to its wire value type; the second parameter is not read.
        /// </summary>
        private static ValueTypes GetValueType(Type valueType, Type listType = null)
        {
            if (valueType.IsValueType)
            {
                if (valueType == typeof(int)) return ValueTypes.Int32;
                if (valueType == typeof(long)) return ValueTypes.Int64;
                if (valueType == typeof(uint)) return ValueTypes.UInt32;
                if (valueType == typeof(ulong)) return ValueTypes.UInt64;
                if (valueType == typeof(float)) return ValueTypes.Float;
                if (valueType == typeof(double)) return ValueTypes.Double;
                if (valueType == typeof(bool)) return ValueTypes.Bool;
                if (valueType.IsEnum)
                {
                    return ValueTypes.Enum;
                }
                // Other value types, such as short, byte, decimal or DateTime, have no mapping and
                // throw.
                throw new NotSupportedException();
            }

            if (valueType == typeof(string))
            {
                return ValueTypes.String;
            }

            // Among arrays and lists only byte[] gets a type of its own.
            if (valueType.IsArray || typeof(IList).IsAssignableFrom(valueType))
            {
                if (valueType == typeof(byte[]))
                {
                    return ValueTypes.Bytes;
                }                
            }
            // Every other reference type, other collections included, is treated as a nested
            // message.
            return ValueTypes.Message;
        }
    }
}
