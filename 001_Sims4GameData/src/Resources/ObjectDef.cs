/*
 * Reads an object definition resource from a file or stream into a version number and a keyed set
 * of typed property values. Parsing reads a short header that gives a table offset, jumps to that
 * table of (property id, data offset) records, then seeks to each offset and decodes the value by
 * a rule chosen per id. Ids without a rule are kept as raw byte blobs. Decoded values go into
 * PropertyCollection, which keeps one list per value kind plus an insertion-ordered entry array
 * mapping each id to its kind and list slot. Callers read values through typed getters that return
 * defaults when a value is absent, the object indexer, GetProperty, or enumeration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sims4.GameData.Component;

namespace Sims4.GameData.Resources {
    /// <summary>
    /// All parsing happens inside the constructors. Malformed data raises an exception out of them,
    /// except for blob properties handled by the default case, so a failed parse yields no
    /// instance.
    /// </summary>
    public class ObjectDef {
        public ObjectDef(string filename) {
            this.Parse(filename);
        }

        /// <summary>
        /// Offsets in the data are absolute and read with SeekOrigin.Begin, so the stream must be
        /// seekable and the resource must start at position 0. The stream is not closed here; the
        /// caller keeps ownership.
        /// </summary>
        public ObjectDef(Stream stream) {
            this.Parse(stream);
        }

        /// <summary>
        /// The file is opened only for the duration of the parse and closed by the using block,
        /// even if parsing throws.
        /// </summary>
        private void Parse(string filename) {
            using (FileStream file = File.OpenRead(filename)) {
                Parse(file);
            }
        }

        private void Parse(Stream stream) {
            // The reader is never disposed, so the underlying stream stays open. BinaryReader
            // reads all integers and floats as little-endian.
            BinaryReader reader = new BinaryReader(stream);

            // Header layout: a ushort version at bytes 0–1, then a uint at bytes 2–5 giving the
            // absolute offset of the property table.
            version = reader.ReadUInt16();
            uint offset = reader.ReadUInt32();
            stream.Seek(offset, SeekOrigin.Begin);

            // The table is a ushort count followed by count 8-byte records. For example, a count
            // of 3 makes the table 2 + 24 = 26 bytes long.
            var count = reader.ReadUInt16();
            Entry[] entries = new Entry[count];
            for (int i = 0; i < count; ++i) {
                // Entry is a struct, so writing through entries[i] fills the array element in
                // place. Ids not named in PropertyType still cast without error and end up in the
                // default case.
                entries[i].type = (PropertyType) reader.ReadUInt32();
                entries[i].offset = reader.ReadUInt32();
            }

            // Capacity equals the table count because at most one value is added per record.
            // Records dropped in the default case leave Count lower than the table count.
            properties = new PropertyCollection(count);
            for (int i = 0; i < count; ++i) {
                // Values are decoded in table order, not file order. Each record seeks to its own
                // offset, so unread gaps or overlaps between values do not affect neighbouring
                // records.
                stream.Seek(entries[i].offset, SeekOrigin.Begin);
                switch(entries[i].type) {
                    // Strings are an int32 byte length followed by that many bytes. ASCII decoding
                    // turns any byte above 0x7F into '?'.
                    case PropertyType.TuningName:
                    case PropertyType.ObjectName:
                    case PropertyType.MaterialVariantName:
                        {
                            int length = ReadLength(reader, 1);
                            var chars = reader.ReadBytes(length);
                            properties.Add(entries[i].type, System.Text.Encoding.ASCII.GetString(chars));
                        }
                        break;
                        
                    // Stored as a ulong (kind 7). GetProperty for these ids must use ulong.
                    case PropertyType.TuningIID:
                    case PropertyType.UInt64_0x52f7f4bc:
                        properties.Add(entries[i].type, reader.ReadUInt64());
                        break;

                    // Each reference takes 20 bytes: 4 skipped bytes, then four uints. The first
                    // two are joined into one 64-bit value, so high = 0x1 and mid = 0x2 give
                    // 0x0000000100000002. The third and fourth are passed on unchanged.
                    case PropertyType.ModelReference:
                    case PropertyType.ThumbnailReference:
                    case PropertyType.SlotReference:
                    case PropertyType.RigReference:
                    case PropertyType.FootPrintReference: {
                            reader.ReadInt32();
                            var high = reader.ReadUInt32();
                            var mid = reader.ReadUInt32();
                            var low = reader.ReadUInt32();
                            var type = reader.ReadUInt32();
                            properties.Add(entries[i].type, new ResourceKeyInstanceFirst((ulong)high << 32 | mid, low, type));
                        }
                        break;


                    // An int32 element count, then that many uint32 values. ReadLength rejects
                    // counts whose count × 4 bytes would run past the end of the stream.
                    case PropertyType.IIDArray32: {
                            int count_arr = ReadLength(reader, sizeof(uint));
                            var arr = new uint[count_arr];
                            for (int j = 0; j < count_arr; ++j) {
                                arr[j] = reader.ReadUInt32();
                            }

                            properties.Add(entries[i].type, arr);
                        }
                        break;

                    // Stored as uint (kind 5). Unboxing is exact-type, so GetProperty<int> on this
                    // id throws InvalidCastException, while GetProperty<uint> works.
                    case PropertyType.SimoleonPrice32:
                        properties.Add(entries[i].type, reader.ReadUInt32());
                        break;

                    // Stored as float (kind 8). GetUInt32 on this id therefore returns 0, because
                    // the kind does not match.
                    case PropertyType.PosEnvScoreF:
                        properties.Add(entries[i].type, reader.ReadSingle());
                        break;

                    case PropertyType.EnvScoresArrayF: // Array of float values for environment scores
                        {
                            int count_arr = ReadLength(reader, sizeof(float));
                            var arr = new float[count_arr];
                            for (int j = 0; j < count_arr; ++j) {
                                arr[j] = reader.ReadSingle();
                            }

                            properties.Add(entries[i].type, arr);
                        };
                        break;

                    case PropertyType.TAGArray16: // Words list
                        {
                            int count_words = ReadLength(reader, sizeof(ushort));
                            var arr = new ushort[count_words];
                            for (int j = 0; j < count_words; ++j) {
                                arr[j] = reader.ReadUInt16(); // List of 16bit words
                            }

                            properties.Add(entries[i].type, arr);
                        }
                        break;

                    // One byte is read: zero gives false and any other value gives true. The
                    // result is stored as bool (kind 1).
                    case PropertyType.Bool_0x62e8e630:
                    case PropertyType.Bool_0xec3712e6:
                        properties.Add(entries[i].type, stream.ReadByte() > 0);
                        break;

                    // Both ids are stored as a byte (kind 2), including Bool_0xac8e1bc0. GetBool
                    // on that id returns false whatever the data, so read it with GetByte.
                    case PropertyType.Byte_0x1f1c4f7b: //1byte
                    case PropertyType.Bool_0xac8e1bc0:
                        properties.Add(entries[i].type, (byte) stream.ReadByte());
                        break;

                    // Array initializer elements are evaluated left to right, so the first uint
                    // read lands at index 0.
                    case PropertyType.UInt32x2_0x2143974c: //8bytes
                        properties.Add(entries[i].type, new uint[] { reader.ReadUInt32(), reader.ReadUInt32() });
                        break;

                    case PropertyType.UInt32_0x4233f8a0: //4bytes
                        properties.Add(entries[i].type, reader.ReadUInt32());
                        break;

                    // An int32 length prefix, then raw bytes. These go into the same byte[] list
                    // (kind 12) as the blobs kept by the default case.
                    case PropertyType._0xf3936a90:
                        properties.Add(entries[i].type, reader.ReadBytes(ReadLength(reader, 1)));
                        break;

                    // For ids without a decode rule, the value's size is inferred from where the
                    // next table record's data starts. This relies on values being laid out in
                    // ascending offset order, with the last one ending where the table begins. Any
                    // exception in this block is swallowed, so a bad record is simply omitted.
                    default:
                        try {
                            byte[] data;
                            long size;

                            if (i < count - 1) {
                                // Casting to long makes an out-of-order pair produce a negative
                                // size instead of wrapping as uint. For example, 0x10 − 0x30 gives
                                // −0x20, which is then rejected. Offsets 0x10 and 0x30 in order
                                // give 0x20 bytes.
                                size = (long)entries[i + 1].offset - entries[i].offset;
                            }
                            else {
                                // For the last record the table offset is the end bound. Data at
                                // 0x50 with the table at 0x60 gives 0x10 bytes.
                                size = (long)offset - entries[i].offset;
                            }

                            // This check keeps the allocation within the bytes actually left in
                            // the stream. The thrown exception is caught just below.
                            if (size < 0 || size > stream.Length - stream.Position) {
                                throw new InvalidDataException("Property size exceeds the remaining data.");
                            }
                            data = new byte[size];

                            stream.Read(data, 0, data.Length);
                            properties.Add(entries[i].type, data);
                        }
                        catch { }

                        break;
                }
            }
        }

        /// <summary>
        /// Reads an int32 element count and checks that count × elementSize bytes remain after the
        /// prefix. It returns the count unchanged, and 0 is allowed. The exception propagates out
        /// of Parse, because the typed cases that call this have no catch.
        /// </summary>
        private static int ReadLength(BinaryReader reader, int elementSize) {
            int length = reader.ReadInt32();
            Stream stream = reader.BaseStream;
            // The multiplication is done in long so large counts cannot overflow. For example,
            // 0x40000000 × 4 = 0x100000000, which exceeds the int range but is still rejected
            // correctly.
            if (length < 0 || (long)length * elementSize > stream.Length - stream.Position) {
                throw new InvalidDataException("Array length exceeds the remaining data.");
            }
            return length;
        }

        #region Properties
        /// <summary>
        /// Version is taken verbatim from the header; nothing checks it.
        /// </summary>
        private ushort version;
        private PropertyCollection properties;

        public ushort Version {
            get { return version; }
        }

        public PropertyCollection Properties {
            get { return properties; }
        }

        /// <summary>
        /// Looks up the first entry with this id and casts the boxed value. A missing id makes the
        /// indexer return null: that gives null for reference types and a NullReferenceException
        /// for value types. T must be the exact stored type, such as uint for SimoleonPrice32, or
        /// the cast throws.
        /// </summary>
        public T GetProperty<T>(PropertyType type) {
            return (T)properties[type];
        }
        #endregion
        #region Private Member
        /// <summary>
        /// One table record as read from the file: the raw property id and the absolute offset of
        /// its data.
        /// </summary>
        private struct Entry
        {
            public PropertyType type;
            public uint offset;
        }

        /// <summary>
        /// Heterogeneous property store with no boxing on insert. Each value sits in a list for its
        /// kind, and a parallel entry array records (id, kind code, list index) in insertion order.
        /// Values can only be added, never removed or replaced.
        /// </summary>
        public class PropertyCollection : System.Collections.IEnumerable
        {
            public PropertyCollection(int capacity) {
                entries = new Entry[capacity];
            }

            /// <summary>
            /// Only the first count slots are in use. Slots beyond that keep default values (id 0,
            /// kind 0), and lookups rely on this.
            /// </summary>
            private Entry[] entries;
            private int count = 0;

            /// <summary>
            /// Each list is created on the first Add of its kind. A null list means no value of
            /// that kind was stored.
            /// </summary>
            private List<bool> items_bool;
            private List<byte> items_byte;
            private List<ushort> items_uint16;
            private List<ushort[]> items_uint16s;
            private List<uint> items_uint32;
            private List<uint[]> items_uint32s;
            private List<ulong> items_uint64;
            
            private List<float> items_float;
            private List<float[]> items_floats;

            private List<ResourceKeyInstanceFirst> items_resourceKey;
            private List<string> items_string;
            private List<byte[]> items_unknown;

            public int Count { get { return count; } }
            /// <summary>
            /// Read-only indexer that returns the boxed value of the first entry with this id, or
            /// null when the id is absent.
            /// </summary>
            public object this[PropertyType key] {
                get {
                    return GetValue(FindKey(key));
                }
            }


            /// <summary>
            /// Every Add overload follows the same steps: append to the kind's list, make room for
            /// one more entry, record id, kind code and list index at slot count, then advance
            /// count. Kind codes run from 1 to 12, one per overload, and must match the codes used
            /// by the typed getters and GetValue. Duplicate ids are stored too, but every lookup
            /// finds the first.
            /// </summary>
            public void Add(PropertyType key, bool value) {
                if (items_bool == null) {
                    items_bool = new List<bool>();
                }

                items_bool.Add(value);

                Resize(count + 1);
                entries[count].key = key;
                entries[count].type = 1;
                entries[count].index = items_bool.Count - 1;
                ++count;
            }

            public void Add(PropertyType key, byte value) {
                if (items_byte == null) {
                    items_byte = new List<byte>();
                }

                items_byte.Add(value);

                Resize(count + 1);
                entries[count].key = key;
                entries[count].type = 2;
                entries[count].index = items_byte.Count - 1;
                ++count;
            }

            public void Add(PropertyType key, ushort value) {
                if (items_uint16 == null) {
                    items_uint16 = new List<ushort>();
                }

                items_uint16.Add(value);

                Resize(count + 1);
                entries[count].key = key;
                entries[count].type = 3;
                entries[count].index = items_uint16.Count - 1;
                ++count;
            }

            public void Add(PropertyType key, ushort[] value) {
                if (items_uint16s == null) {
                    items_uint16s = new List<ushort[]>();
                }

                items_uint16s.Add(value);

                Resize(count + 1);
                entries[count].key = key;
                entries[count].type = 4;
                entries[count].index = items_uint16s.Count - 1;
                ++count;
            }

            public void Add(PropertyType key, uint value) {
                if (items_uint32 == null) {
                    items_uint32 = new List<uint>();
                }

                items_uint32.Add(value);

                Resize(count + 1);
                entries[count].key = key;
                entries[count].type = 5;
                entries[count].index = items_uint32.Count - 1;
                ++count;
            }

            public void Add(PropertyType key, uint[] value) {
                if (items_uint32s == null) {
                    items_uint32s = new List<uint[]>();
                }

                items_uint32s.Add(value);

                Resize(count + 1);
                entries[count].key = key;
                entries[count].type = 6;
                entries[count].index = items_uint32s.Count - 1;
                ++count;
            }

            public void Add(PropertyType key, ulong value) {
                if (items_uint64 == null) {
                    items_uint64 = new List<ulong>();
                }

                items_uint64.Add(value);

                Resize(count + 1);
                entries[count].key = key;
                entries[count].type = 7;
                entries[count].index = items_uint64.Count - 1;
                ++count;
            }

            public void Add(PropertyType key, float value) {
                if (items_float == null) {
                    items_float = new List<float>();
                }

                items_float.Add(value);

                Resize(count + 1);
                entries[count].key = key;
                entries[count].type = 8;
                entries[count].index = items_float.Count - 1;
                ++count;
            }

            public void Add(PropertyType key, float[] value) {
                if (items_floats == null) {
                    items_floats = new List<float[]>();
                }

                items_floats.Add(value);

                Resize(count + 1);
                entries[count].key = key;
                entries[count].type = 9;
                entries[count].index = items_floats.Count - 1;
                ++count;
            }

            public void Add(PropertyType key, ResourceKeyInstanceFirst value) {
                if (items_resourceKey == null) {
                    items_resourceKey = new List<ResourceKeyInstanceFirst>();
                }

                items_resourceKey.Add(value);

                Resize(count + 1);
                entries[count].key = key;
                entries[count].type = 10;
                entries[count].index = items_resourceKey.Count - 1;
                ++count;
            }

            public void Add(PropertyType key, string value) {
                if (items_string == null) {
                    items_string = new List<string>();
                }

                items_string.Add(value);

                Resize(count + 1);
                entries[count].key = key;
                entries[count].type = 11;
                entries[count].index = items_string.Count - 1;
                ++count;
            }

            /// <summary>
            /// Kind 12 holds both length-prefixed byte properties and the blobs of unknown size
            /// from the default case of Parse.
            /// </summary>
            public void Add(PropertyType key, byte[] value) {
                if (items_unknown == null) {
                    items_unknown = new List<byte[]>();
                }

                items_unknown.Add(value);

                Resize(count + 1);
                entries[count].key = key;
                entries[count].type = 12;
                entries[count].index = items_unknown.Count - 1;
                ++count;
            }

            #region helper functions

            /// <summary>
            /// The parameter shadows the count field and is called with count + 1. If
            /// entries.Length &lt;= count + 1, the array doubles, which guarantees slot count is
            /// free. For example, with capacity 2 and count 1, Resize(2) grows it to 4. The null
            /// branch allocates a single slot, which is enough for the write at index 0 that
            /// follows.
            /// </summary>
            private void Resize(int count) {
                if (entries == null) {
                    entries = new Entry[1];
                    return;
                }

                if (entries.Length <= count) {
                    var arr = new Entry[entries.Length * 2];
                    entries.CopyTo(arr, 0);
                    entries = arr;
                }
            }

            /// <summary>
            /// Scans the whole array, including unused slots. Those never match because their kind
            /// is 0 and real kinds start at 1. Returns the list index of the first entry with this
            /// id and kind, or -1 when the id is missing or stored under another kind.
            /// </summary>
            private int FindKey(PropertyType key, int type) {
                if (entries != null) {
                    for (int i = 0, n = entries.Length; i < n; ++i) {
                        if (entries[i].key == key && entries[i].type == type) {
                            return entries[i].index;
                        }
                    }
                }
                return -1;
            }
            /// <summary>
            /// Returns the first entry with this id. Otherwise it returns a default entry with id 0
            /// and kind 0, which GetValue turns into null.
            /// </summary>
            private Entry FindKey(PropertyType key) {
                if (entries != null) {
                    for (int i = 0, n = entries.Length; i < n; ++i) {
                        if (entries[i].key == key) {
                            return entries[i];
                        }
                    }
                }
                return new Entry();
            }

            /// <summary>
            /// Each typed getter returns a default instead of throwing when the id is missing or
            /// stored under a different kind: false, 0, an empty array, an empty string or
            /// ResourceKeyInstanceFirst.Empty.
            /// </summary>
            public bool GetBool(PropertyType key) {
                int index = FindKey(key, 1);
                if (index < 0) return false;
                return items_bool[index];
            }

            public byte GetByte(PropertyType key) {
                int index = FindKey(key, 2);
                if (index < 0) return 0;
                return items_byte[index];
            }

            public ushort GetUInt16(PropertyType key) {
                int index = FindKey(key, 3);
                if (index < 0) return 0;
                return items_uint16[index];
            }

            /// <summary>
            /// When the id is found, the stored array instance itself is returned, so changing its
            /// elements changes the collection's content. When the id is missing, a new empty array
            /// is returned on every call.
            /// </summary>
            public ushort[] GetUInt16s(PropertyType key) {
                int index = FindKey(key, 4);
                if (index < 0) return new ushort[0];
                return items_uint16s[index];
            }

            public uint GetUInt32(PropertyType key) {
                int index = FindKey(key, 5);
                if (index < 0) return 0;
                return items_uint32[index];
            }

            public uint[] GetUInt32s(PropertyType key) {
                int index = FindKey(key, 6);
                if (index < 0) return new uint[0];
                return items_uint32s[index];
            }

            public ulong GetUInt64(PropertyType key) {
                int index = FindKey(key, 7);
                if (index < 0) return 0;
                return items_uint64[index];
            }

            public float GetSingle(PropertyType key) {
                int index = FindKey(key, 8);
                if (index < 0) return 0;
                return items_float[index];
            }

            public float[] GetSingles(PropertyType key) {
                int index = FindKey(key, 9);
                if (index < 0) return new float[0];
                return items_floats[index];
            }

            public ResourceKeyInstanceFirst GetResourceKey(PropertyType key) {
                int index = FindKey(key, 10);
                if (index < 0) return ResourceKeyInstanceFirst.Empty;
                return items_resourceKey[index];
            }

            public string GetString(PropertyType key) {
                int index = FindKey(key, 11);
                if (index < 0) return string.Empty;
                return items_string[index];
            }

            public byte[] GetUnknown(PropertyType key) {
                int index = FindKey(key, 12);
                if (index < 0) return new byte[0];
                return items_unknown[index];
            }

            /// <summary>
            /// Boxes the value an entry points to. A missing list or out-of-range index falls back
            /// to the kind's default value instead of throwing.
            /// </summary>
            private object GetValue(Entry entry) {
                // Catches the default entry that FindKey(key) returns for an id that was not
                // found.
                if (entry.key == 0 || entry.type == 0) return null;

                switch (entry.type) {
                    case 1:
                        // When the list is null, the lifted comparison null > index is false, so
                        // the default branch is taken.
                        return items_bool?.Count > entry.index ? items_bool[entry.index] : false;
                    case 2:
                        return items_byte?.Count > entry.index ? items_byte[entry.index] : 0;
                    case 3:
                        return items_uint16?.Count > entry.index ? items_uint16[entry.index] : 0;
                    case 4:
                        return items_uint16s?.Count > entry.index ? items_uint16s[entry.index] : new ushort[0];
                    case 5:
                        return items_uint32?.Count > entry.index ? items_uint32[entry.index] : 0U;
                    case 6:
                        return items_uint32s?.Count > entry.index ? items_uint32s[entry.index] : new uint[0];
                    case 7:
                        return items_uint64?.Count > entry.index ? items_uint64[entry.index] : 0UL;
                    case 8:
                        return items_float?.Count > entry.index ? items_float[entry.index] : 0F;
                    case 9:
                        return items_floats?.Count > entry.index ? items_floats[entry.index] : new float[0];
                    case 10:
                        return items_resourceKey?.Count > entry.index ? items_resourceKey[entry.index] : ResourceKeyInstanceFirst.Empty;
                    case 11:
                        return items_string?.Count > entry.index ? items_string[entry.index] : string.Empty;
                    case 12:
                        return items_unknown?.Count > entry.index ? items_unknown[entry.index] : new byte[0];
                }
                return null;
            }
            #endregion

            /// <summary>
            /// Lazily yields (id, resource key) pairs for every kind-10 entry in insertion order.
            /// The entry array is captured when enumeration begins. Unused slots have kind 0 and
            /// are skipped.
            /// </summary>
            public System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<PropertyType, ResourceKeyInstanceFirst>> ResourceKeys {
                get {
                    if (this.count > 0) {
                        var _entries = this.entries;
                        for (int i = 0; i < _entries.Length; ++i) {
                            var entry = _entries[i];
                            if (entry.type == 10) {
                                yield return new System.Collections.Generic.KeyValuePair<PropertyType, ResourceKeyInstanceFirst>(entry.key, items_resourceKey[entry.index]);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Only the non-generic interface is implemented, so foreach yields object elements.
            /// Callers must cast each one to KeyValuePair&lt;PropertyType, object&gt;.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return new Enumerator(this);
            }

            /// <summary>
            /// Walks the first count entries in insertion order and boxes each value through
            /// GetValue. It reads the live collection, so entries added during enumeration are
            /// seen.
            /// </summary>
            private class Enumerator : System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<PropertyType, object>> {
                public Enumerator(PropertyCollection owner) {
                    this.collection = owner;
                }

                /// <summary>
                /// Valid only after MoveNext has returned true. Before that the index is -1 and the
                /// array access throws.
                /// </summary>
                public System.Collections.Generic.KeyValuePair<PropertyType, object> Current {
                    get {
                        return new System.Collections.Generic.KeyValuePair<PropertyType, object>(
                            this.collection.entries[this.index].key,
                            this.collection.GetValue(this.collection.entries[this.index])
                            );
                    }
                }

                object System.Collections.IEnumerator.Current { get { return this.Current; } }

                /// <summary>
                /// Drops the collection reference, so any later MoveNext or Current throws. foreach
                /// calls Dispose automatically, because the enumerator implements IDisposable.
                /// </summary>
                public void Dispose() {
                    this.collection = null;
                    this.index = -1;
                }

                /// <summary>
                /// Bounded by count rather than entries.Length, so unused trailing slots are never
                /// visited.
                /// </summary>
                public bool MoveNext() {
                    if ((this.index + 1) < this.collection.count) {
                        ++this.index;
                        return true;
                    }

                    return false;
                }

                public void Reset() {
                    this.index = -1;
                }

                private PropertyCollection collection;
                private int index = -1;
            }

            /// <summary>
            /// Maps one property id to its kind code (1–12, or 0 in unused slots) and to its
            /// position within that kind's list.
            /// </summary>
            private struct Entry
            {
                public PropertyType key;
                public int type;
                public int index;
            }
        }
        #endregion

        /// <summary>
        /// The uint underlying type matches the 32-bit id read from each table record, so file
        /// values cast directly. Ids not listed here remain valid values and are handled by the
        /// default case of Parse.
        /// </summary>
        public enum PropertyType : uint {
            ObjectName = 0xE7F07786,		///0xE7F07786
            TuningName = 0x790FA4BC,		///0x790FA4BC
            TuningIID = 0xB994039B,		///0xB994039B
            ThumbnailReference = 0xCADED888,		///0xCADED888
            RigReference = 0xE206AE4F,		///0xE206AE4F
            SlotReference = 0x8A85AFF3,		///0x8A85AFF3
            ModelReference = 0x8D20ACC6,		///0x8D20ACC6
            FootPrintReference = 0x6C737AD8, ///0x6C737AD8
            IIDArray32 = 0xE6E421FB, ///0xE6E421FB
            MaterialVariantName = 0xECD5A95F,  ///0xECD5A95F
            SimoleonPrice32 = 0xE4F4FAA4,  ///0xE4F4FAA4
            EnvScoresArrayF = 0xDCD08394,  ///0xDCD08394
            TAGArray16 = 0x2172AEBE,  ///0x2172AEBE
            PosEnvScoreF = 0x7236BEEA,  ///0x7236BEEA
            Bool_0xec3712e6 = 0xEC3712E6, ///0xEC3712E6
            UInt64_0x52f7f4bc = 0x52F7F4BC, ///0x52F7F4BC
            Byte_0x1f1c4f7b = 0x1F1C4F7B, ///0x1F1C4F7B
            UInt32x2_0x2143974c = 0x2143974C, ///0x2143974C
            Bool_0xac8e1bc0 = 0xAC8E1BC0, ///0xAC8E1BC0
            Bool_0x62e8e630 = 0x62E8E630, ///0x62E8E630;
            UInt32_0x4233f8a0 = 0x4233F8A0, ///0x4233F8A0
            _0xf3936a90 = 0xF3936A90 ///0xF3936A90
        }
    }
}
