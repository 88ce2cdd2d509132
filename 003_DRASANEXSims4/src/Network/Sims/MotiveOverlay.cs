/*
 * Pairs an overlay type with an optional commodity guid. BuffUpdate carries instances of this type
 * in its MotiveOverlays array.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Sims
{
    public class MotiveOverlay : ProtoBuffer.Serialization.ProtoMessageBaseReduce<MotiveOverlay>
    {
        /// <summary>
        /// OverlayType starts at the enum's 0 value. CommodityGuid reads 0 whenever no guid is
        /// given.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)14, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public DRASANEX.Sims4.Network.Sims.MotiveOverlayType OverlayType
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)6)]
        [DefaultValue(0)]
        public ulong CommodityGuid
        {
            get;
            set;
        }
    }
}
