/*
 * Bundles one move between a source and a destination zone: an optional move-in block, a move-out
 * block for each zone, and packed lists of household, travel group and retail lot ids. The two
 * MoveOutData fields share a type but use distinct tags, 4 and 5, so the source and destination
 * entries stay apart on the wire.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.MoveInMoveOut
{
    public class MoveInMoveOutData : ProtoMessageBaseReduce<MoveInMoveOutData>
    {
        [ProtoMember(1, ValueTypes.UInt64), DefaultValue((ulong)0)]
        public ulong ZoneSrc { get; set; }

        [ProtoMember(2, ValueTypes.UInt64), DefaultValue((ulong)0)]
        public ulong ZoneDst { get; set; }

        [ProtoMember(3, ValueTypes.Message), DefaultValue(null)]
        public MoveInData MoveInData { get; set; }

        [ProtoMember(4, ValueTypes.Message), DefaultValue(null)]
        public MoveOutData MoveOutDataSrc { get; set; }

        [ProtoMember(5, ValueTypes.Message), DefaultValue(null)]
        public MoveOutData MoveOutDataDst { get; set; }

        /// <summary>
        /// Each of the three id lists uses packed encoding, so it travels as one length-prefixed
        /// run of varints under a single tag.
        /// </summary>
        [ProtoMember(6, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] HouseholdsToUpdate { get; set; }

        [ProtoMember(7, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] TravelGroupsToUpdate { get; set; }

        [ProtoMember(8, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] RetailLotsToUpdate { get; set; }
    }
}
