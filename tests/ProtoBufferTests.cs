/*
 * Declares sample message classes: two on ProtoMessageBaseReduce, one plain class with attributes
 * only, and one on the older ProtoMessage base that lists its own fields. The tests write raw
 * fields with ProtoWriter, read them through ProtoFactory.CreateMessage, and often serialize the
 * result and read it again. They check that unknown fields survive a round trip and that a null
 * repeated field is written as absent. They also check that a repeated field accepts both packed
 * and unpacked input whatever its declared PackMode, and that bytes lists, negative packed ints
 * and enum lists read back unchanged. A last test reads raw fields with ProtoReader.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using Xunit;

namespace Sims4TrayImporter.Tests
{
    public class SampleChild : ProtoMessageBaseReduce<SampleChild>
    {
        [ProtoMember(1, ValueTypes.String)]
        public string Name { get; set; }
    }

    public class SampleMessage : ProtoMessageBaseReduce<SampleMessage>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        public ulong Id { get; set; }

        [ProtoMember(2, ValueTypes.String)]
        public string Title { get; set; }

        [ProtoMember(3, ValueTypes.Message)]
        public SampleChild Child { get; set; }

        /// <summary>
        /// Declared unpacked, yet RepeatedFieldsFollowTheWireType writes a packed run into it; the
        /// read follows what is on the wire.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Normal)]
        public List<uint> Values { get; set; }

        /// <summary>
        /// Declared packed, but the same test feeds it single elements.
        /// </summary>
        [ProtoMember(5, ValueTypes.Int32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public int[] Packed { get; set; }

        /// <summary>
        /// Each element is one length-delimited blob; the jagged array keeps the blobs apart.
        /// </summary>
        [ProtoMember(6, ValueTypes.Bytes, Kind = LabelKinds.Repeated)]
        public byte[][] Blobs { get; set; }

        [ProtoMember(7, ValueTypes.Enum, Kind = LabelKinds.Repeated)]
        public List<SampleKind> Kinds { get; set; }
    }

    /// <summary>
    /// The members take the values 0, 1 and 2 in order, so Large is written as 2.
    /// </summary>
    public enum SampleKind { None, Small, Large }

    /// <summary>A plain class: its helpers are reflected, none is registered.</summary>
    public class SamplePlain
    {
        [ProtoMember(1, ValueTypes.String)]
        public string Name { get; set; }

        [ProtoMember(2, ValueTypes.Int32, Kind = LabelKinds.Repeated)]
        public List<int> Numbers { get; set; }

        [ProtoMember(3, ValueTypes.Enum, Kind = LabelKinds.Repeated)]
        public List<SampleKind> Kinds { get; set; }
    }

    /// <summary>A message on the older base class, whose helpers it lists itself.</summary>
    public class SampleLegacy : ProtoMessage
    {
        public string Title { get; set; }

        /// <summary>
        /// Maps field 2 to the Title property by name; this message has no field 1.
        /// </summary>
        protected override ProtoFieldInfo[] CreateHelpers()
        {
            return new[] { new ProtoFieldInfo(2, ValueTypes.String, "Title") };
        }
    }

    public class ProtoBufferTests
    {
        static byte[] Sample()
        {
            using (var ms = new MemoryStream())
            {
                using (var w = new ProtoWriter(ms))
                {
                    // The value needs more than 32 bits, so Id reads back whole only as a 64-bit
                    // varint.
                    w.WriteMessage(1, 0x123456789UL);
                    w.WriteMessage(2, "title");
                    var child = new SampleChild { Name = "child" };
                    w.WriteMessage(3, child.Serialize());
                    // Two separate field-4 records, which the reader must gather into the one list
                    // {7, 9}.
                    w.WriteMessage(4, 7u);
                    w.WriteMessage(4, 9u);
                    w.WriteMessage(15, 42); // not in the message class
                }
                // MemoryStream.ToArray still works after the stream is closed, so it can be read
                // once the writer's block has ended.
                return ms.ToArray();
            }
        }

        [Fact]
        public void MessageReadsAndWritesBackWithUnknownFields()
        {
            var msg = ProtoFactory.CreateMessage<SampleMessage>(Sample());
            Assert.Equal(0x123456789UL, msg.Id);
            Assert.Equal("title", msg.Title);
            Assert.Equal("child", msg.Child.Name);
            Assert.Equal(new uint[] { 7, 9 }, msg.Values);
            // Field 15 is the only field with no property, so it is the only uninterpreted one.
            Assert.Single(msg.UninterpretedFields);

            // Writing the message back must carry field 15 along, so that the second read sees it
            // again.
            var again = ProtoFactory.CreateMessage<SampleMessage>(((MemoryStream)ProtoFactory.CreateStream(msg)).ToArray());
            Assert.Equal("title", again.Title);
            Assert.Equal("child", again.Child.Name);
            Assert.Equal(new uint[] { 7, 9 }, again.Values);
            Assert.Equal(15, Assert.Single(again.UninterpretedFields).number);
        }

        [Fact]
        public void NullRepeatedFieldIsWrittenAsAbsent()
        {
            var again = ProtoFactory.CreateMessage<SampleMessage>(new SampleMessage { Title = "t" }.Serialize());
            Assert.Equal("t", again.Title);
            // Values was never set, so nothing is written for field 4, and it reads back null
            // rather than empty.
            Assert.Null(again.Values);
        }

        [Fact]
        public void RepeatedFieldsFollowTheWireType()
        {
            var ms = new MemoryStream();
            using (var w = new ProtoWriter(ms))
            {
                w.WriteMessage(4, new uint[] { 7, 9 }, false, true); // a packed run into an unpacked field
                w.WriteMessage(5, 3); // single elements into a packed field
                w.WriteMessage(5, -4);
            }
            var msg = ProtoFactory.CreateMessage<SampleMessage>(ms.ToArray());
            Assert.Equal(new uint[] { 7, 9 }, msg.Values);
            Assert.Equal(new[] { 3, -4 }, msg.Packed);
        }

        [Fact]
        public void RepeatedBytesFieldReadsBack()
        {
            var msg = new SampleMessage { Blobs = new[] { new byte[] { 1, 2 }, new byte[] { 3 } } };
            // The check compares element by element, so each blob must keep its bytes and its
            // place.
            Assert.Equal(msg.Blobs, ProtoFactory.CreateMessage<SampleMessage>(msg.Serialize()).Blobs);
        }

        [Fact]
        public void NegativePackedInt32ReadsBack()
        {
            // In protobuf an int32 of -1 is sign-extended to a ten-byte varint, and inside a
            // packed run it must read back as -1.
            var msg = new SampleMessage { Packed = new[] { -1, 5 } };
            Assert.Equal(msg.Packed, ProtoFactory.CreateMessage<SampleMessage>(msg.Serialize()).Packed);
        }

        [Fact]
        public void EnumListsAndPlainObjectsReadAndWriteBack()
        {
            var msg = new SampleMessage { Kinds = new List<SampleKind> { SampleKind.Large, SampleKind.Small } };
            Assert.Equal(msg.Kinds, ProtoFactory.CreateMessage<SampleMessage>(msg.Serialize()).Kinds);

            // A plain class is read before anything has built its helpers.
            ProtoFactory.RemoveHelper(typeof(SamplePlain));
            var ms = new MemoryStream();
            using (var w = new ProtoWriter(ms))
            {
                w.WriteMessage(1, "plain");
                // A single enum element, Large (2), sent into the repeated field 3.
                w.WriteMessage(3, (int)SampleKind.Large, false, false);
            }
            var plain = ProtoFactory.CreateMessage<SamplePlain>(ms.ToArray());
            Assert.Equal("plain", plain.Name);
            Assert.Equal(SampleKind.Large, Assert.Single(plain.Kinds));

            // Its null list is written as absent.
            var again = ProtoFactory.CreateMessage<SamplePlain>(((MemoryStream)ProtoFactory.CreateStreamFromUnknown(plain)).ToArray());
            Assert.Equal("plain", again.Name);
            // Numbers was never set, so it is not written and reads back null.
            Assert.Null(again.Numbers);
            Assert.Equal(SampleKind.Large, Assert.Single(again.Kinds));
        }

        [Fact]
        public void NewLegacyMessageWritesItsFields()
        {
            // Round trip of the legacy message: serialize it, then load it through LoadFromStream.
            var again = ProtoMessage.LoadFromStream<SampleLegacy>(new MemoryStream(new SampleLegacy { Title = "t" }.Serialize()));
            Assert.Equal("t", again.Title);
        }

        [Fact]
        public void ReaderReadsFieldsThatWriterWrote()
        {
            var ms = new MemoryStream();
            using (var w = new ProtoWriter(ms))
            {
                w.WriteMessage(1, -5, false, true);
                w.WriteMessage(2, 1.5f);
                w.WriteMessage(3, new byte[] { 1, 2, 3 });
            }
            var fields = new ProtoReader().ReadAllMessages(ms.ToArray(),
                new ProtoFieldInfo(1, ValueTypes.SInt32, "A"),
                new ProtoFieldInfo(2, ValueTypes.Float, "B"),
                new ProtoFieldInfo(3, ValueTypes.Bytes, "C"));
            // One result for each of the three written fields, in the order they were written,
            // with their values boxed.
            Assert.Equal(3, fields.Length);
            Assert.Equal(-5, fields[0].value);
            Assert.Equal(1.5f, fields[1].value);
            Assert.Equal(new byte[] { 1, 2, 3 }, fields[2].value);
            // A float is sent as a fixed 32-bit value in protobuf, not as a varint.
            Assert.Equal(WireType.Fixed32, fields[1].wire_type);
        }
    }
}
