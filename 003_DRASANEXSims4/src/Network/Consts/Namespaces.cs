/*
 * Declares three protobuf messages that identify objects and their looks: a manager enum paired
 * with an object id, a definition id with optional geometry-state and material hashes, and a
 * channel that nests a ManagerObjectId under a 32-bit mask. OperationChannel is the only class
 * that embeds another of them.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.Consts;
using ProtoBuffer.Serialization;

// ReSharper disable InconsistentNaming
namespace DRASANEX.Sims4.Network.Consts
{
    public class ManagerObjectId : ProtoMessageBaseReduce<ManagerObjectId>
    {
        /// <summary>
        /// The ManagerIds enum is sent as its numeric value, so reordering that enum changes what
        /// is sent.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
        public ManagerIds ManagerId { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong ObjectId { get; set; }
    }

    public class DefinitionGeoPair : ProtoMessageBaseReduce<DefinitionGeoPair>
    {
        [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong DefinitionId { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint GeoStateHash { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint MaterialHash { get; set; }
    }

    public class OperationChannel : ProtoMessageBaseReduce<OperationChannel>
    {
        /// <summary>
        /// Mask starts as uint.MaxValue, all 32 bits set, so a new channel matches its declared
        /// default rather than C#'s 0.
        /// </summary>
        public OperationChannel() {
            Mask = uint.MaxValue;
        }
    
        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public ManagerObjectId Id { get; set; }

        /// <summary>
        /// Fixed32 writes the mask in exactly 4 bytes, whereas the all-ones default 0xFFFFFFFF
        /// would need 5 bytes as a varint.
        /// </summary>
        [ProtoMemberAttribute(2, ValueTypes.Fixed32)]
        [DefaultValueAttribute(uint.MaxValue)]
        public uint Mask { get; set; }
    }
}
