/*
 * Defines protobuf message contracts for skill point updates, skill progress rates, skill removal
 * and relationship track state. Each property is bound to a numbered field and a wire type by
 * attributes that the ProtoBuffer.Serialization base class works from when writing or reading a
 * message. The classes share no state, need no call order and do not refer to one another.
 */
using System;
using System.ComponentModel;

// ReSharper disable once CheckNamespace
namespace DRASANEX.Sims4.Network.Commodities
{
    /// <summary>
    /// Encodes SkillId as a varint (UInt64), while SkillProgressUpdate and SkillDelete use Fixed64,
    /// so the same id is written differently in each message and the wire types must match the
    /// peer's schema.
    /// </summary>
    public class Skill_Update : ProtoBuffer.Serialization.ProtoMessageBaseReduce<Skill_Update>
    {
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64, Kind=ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong SkillId { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = ProtoBuffer.Serialization.LabelKinds.Required)]
        public uint CurrPoints { get; set; }

        /// <summary>
        /// SimId is the only optional field here and has a declared default of 0; SkillId and
        /// CurrPoints are required.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SimId { get; set; }
    }

    public class SkillProgressUpdate : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SkillProgressUpdate>
    {
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind=ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong SkillId { get; set; }

        /// <summary>
        /// ChangeRate is a Float, written as 4 little-endian bytes rather than a varint.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Float, Kind=ProtoBuffer.Serialization.LabelKinds.Required)]
        public float ChangeRate { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint CurrPoints { get; set; }
    }

    /// <summary>
    /// Holds a single optional id, so an instance that never sets SkillId still carries its default
    /// of 0.
    /// </summary>
    public class SkillDelete : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SkillDelete>
    {
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong SkillId { get; set; }
    }

    public class RelationshipTrack : ProtoBuffer.Serialization.ProtoMessageBaseReduce<RelationshipTrack>
    {
        /// <summary>
        /// The constructor sets Delta to 0f so a new instance matches the DefaultValue declared on
        /// that property.
        /// </summary>
        public RelationshipTrack()
        {
            Delta = 0f;
        }
    
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Float, Kind = ProtoBuffer.Serialization.LabelKinds.Required)]
        public float TrackScore { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = ProtoBuffer.Serialization.LabelKinds.Required)]
        public uint TrackBitId { get; set; }

        /// <summary>
        /// TrackId uses Fixed64, always 8 bytes on the wire, while the other integer fields in this
        /// class are varints.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong TrackId { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = ProtoBuffer.Serialization.LabelKinds.Required)]
        public uint TrackPopupPriority { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Float)]
        [DefaultValue(0)]
        public float ChangeRate { get; set; }

        /// <summary>
        /// Delta uses field number 7 and no property here uses 6; field numbers, not declaration
        /// order, identify values on the wire, so renumbering breaks compatibility.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.Float)]
        [DefaultValue(0)]
        public float Delta { get; set; }
    }
}
