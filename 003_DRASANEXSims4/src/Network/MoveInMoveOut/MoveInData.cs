/*
 * Describes the move-in part of a move: furnished and empty-lot flags, household and lot ids, a
 * template id, a signed funds change, a zone name, a buy-only flag and a venue type.
 * MoveInMoveOutData embeds it as tag 3.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.MoveInMoveOut
{
    public class MoveInData : ProtoMessageBaseReduce<MoveInData>
    {
        [ProtoMember(1, ValueTypes.Bool), DefaultValue(false)]
        public bool Furnished { get; set; }

        [ProtoMember(2, ValueTypes.Bool), DefaultValue(false)]
        public bool EmptyLot { get; set; }

        [ProtoMember(3, ValueTypes.UInt64), DefaultValue((ulong)0)]
        public ulong HouseholdId { get; set; }

        [ProtoMember(4, ValueTypes.UInt64), DefaultValue((ulong)0)]
        public ulong LotDescriptionId { get; set; }

        [ProtoMember(5, ValueTypes.UInt32), DefaultValue((uint)0)]
        public uint LotTemplateId { get; set; }

        /// <summary>
        /// The field is signed, so the change can go below zero. Under protobuf int64 encoding, any
        /// negative value takes a ten-byte varint.
        /// </summary>
        [ProtoMember(6, ValueTypes.Int64), DefaultValue((long)0)]
        public long DeltaFunds { get; set; }

        [ProtoMember(7, ValueTypes.String), DefaultValue(null)]
        public string ZoneName { get; set; }

        [ProtoMember(8, ValueTypes.Bool), DefaultValue(false)]
        public bool PurchaseWithoutMoving { get; set; }

        /// <summary>
        /// Fixed64 always takes eight bytes, whereas the other 64-bit ids here use varints.
        /// </summary>
        [ProtoMember(9, ValueTypes.Fixed64), DefaultValue((ulong)0)] //ulong
        public ulong NewVenueType { get; set; }
    }
}
