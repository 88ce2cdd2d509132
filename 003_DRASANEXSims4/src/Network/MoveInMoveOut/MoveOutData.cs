/*
 * Move-out options for one zone: a sell-furniture flag, a signed funds change and a
 * sell-without-moving flag. MoveInMoveOutData holds one of these for the source zone and one for
 * the destination zone.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.MoveInMoveOut
{
    public class MoveOutData : ProtoMessageBaseReduce<MoveOutData>
    {
        [ProtoMember(1, ValueTypes.Bool), DefaultValue(false)]
        public bool SellFurniture { get; set; }

        [ProtoMember(2, ValueTypes.Int64), DefaultValue((long)0)]
        public long DeltaFunds { get; set; }

        [ProtoMember(3, ValueTypes.Bool), DefaultValue(false)]
        public bool SellWithoutMoving { get; set; }
    }
}
