/*
 * Describes one placed object in a lot template as a protobuf message: its id, placement,
 * definition, level, parent attachment and slot, and appearance settings such as light color,
 * scale, material, texture and multicolor values. LotObjectList carries an array of these. Each
 * LotObject in turn nests Transform, Vector3 and ResourceKey messages.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Math;
using DRASANEX.Sims4.Network.ResourceKeys;

namespace DRASANEX.Sims4.Network.LotTemplatePB
{
    public class LotObject : ProtoMessageBaseReduce<LotObject>
    {
        /// <summary>
        /// The tag number in each ProtoMember attribute sets the wire layout, not the order of
        /// declaration. The tags here run 1 and then 3 through 24. Changing any number breaks
        /// reading data already encoded with it.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt64), DefaultValue((ulong)0)] 
        public ulong Id { get; set; }
        
        /// <summary>
        /// Tag 3 holds a nested Transform message with translation and orientation. It defaults to
        /// null when no placement is set.
        /// </summary>
        [ProtoMember(3, ValueTypes.Message), DefaultValue(null)]
        public Transform QuatPos { get; set; }
        
        [ProtoMember(4, ValueTypes.UInt32), DefaultValue((uint)0)] 
        public uint ObjectDefGuid { get; set; }
        
        [ProtoMember(5, ValueTypes.Int32), DefaultValue((int)0)] 
        public int Level { get; set; }
        
        [ProtoMember(6, ValueTypes.UInt64), DefaultValue((ulong)0)] 
        public ulong ParentId { get; set; }
        
        [ProtoMember(7, ValueTypes.UInt32), DefaultValue((uint)0)] 
        public uint SlotHash { get; set; }
        
        [ProtoMember(8, ValueTypes.UInt32), DefaultValue((uint)0)] 
        public uint SlotIndex { get; set; }
        
        [ProtoMember(9, ValueTypes.UInt32), DefaultValue((uint)0)] 
        public uint ObjectStateIdx { get; set; }

        [ProtoMember(10, ValueTypes.UInt32), DefaultValue((uint)0)] 
        public uint ParentType { get; set; }

        [ProtoMember(11, ValueTypes.UInt64), DefaultValue((ulong)0)]
        public ulong ParentLocation { get; set; }

        [ProtoMember(12, ValueTypes.Message), DefaultValue(null)]
        public Vector3 LightColor { get; set; }
        
        [ProtoMember(13, ValueTypes.Float), DefaultValue((float)0)]
        public float Scale { get; set; }
        
        [ProtoMember(14, ValueTypes.Float), DefaultValue((float)0)]
        public float LightDimmerValue { get; set; }

        /// <summary>
        /// This 64-bit value at tag 15 sits alongside the 32-bit ObjectDefGuid at tag 4. They are
        /// separate properties, and nothing here keeps them in step.
        /// </summary>
        [ProtoMember(15, ValueTypes.UInt64), DefaultValue((ulong)0)]
        public ulong ObjectDefGuid64 { get; set; }

        [ProtoMember(16, ValueTypes.UInt32), DefaultValue((uint)0)]
        public uint GeoStateId { get; set; }

        [ProtoMember(17, ValueTypes.Message), DefaultValue(null)]
        public ResourceKey ModelOverrideKey { get; set; }

        [ProtoMember(18, ValueTypes.UInt32), DefaultValue((uint)0)]
        public uint MaterialStateId { get; set; }

        [ProtoMember(19, ValueTypes.UInt32), DefaultValue((uint)0)]
        public uint BuildbuyUseFlags { get; set; }

        /// <summary>
        /// Fixed64 is always written as eight bytes, unlike the varint UInt64 fields, whose size
        /// grows with the value.
        /// </summary>
        [ProtoMember(20, ValueTypes.Fixed64), DefaultValue((ulong)0)]
        public ulong TextureId { get; set; }

        /// <summary>
        /// An opaque byte payload that nothing in this class parses.
        /// </summary>
        [ProtoMember(21, ValueTypes.Bytes), DefaultValue(null)]
        public byte[] Attributes { get; set; }

        [ProtoMember(22, ValueTypes.UInt32), DefaultValue((uint)0)]
        public uint MaterialVariant { get; set; }

        [ProtoMember(23, ValueTypes.UInt32), DefaultValue((uint)0)]
        public uint TextureEffect { get; set; }

        /// <summary>
        /// Each Vector3 is written as its own tagged entry, because protobuf message fields cannot
        /// be packed the way the scalar arrays elsewhere are.
        /// </summary>
        [ProtoMember(24, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public Vector3[] Multicolor { get; set; }
    }
}
