/*
 * Describes one buff on a Sim. It carries the buff and Sim ids, an equipped flag, a localized
 * reason, a timeout, mood data, a progress arrow, a commodity guid with its rate multiplier, a
 * transition target and a list of motive overlays. The constructor is the only code, and its
 * single job is to give RateMultiplier a starting value of 1.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Sims
{
    public class BuffUpdate : ProtoBuffer.Serialization.ProtoMessageBaseReduce<BuffUpdate>
    {
        /// <summary>
        /// A DefaultValue attribute only records metadata and assigns nothing. Without this
        /// assignment, a new instance would hold RateMultiplier 0 even though it declares 1 as its
        /// default.
        /// </summary>
        public BuffUpdate()
        {
            this.RateMultiplier = 1f;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong BuffId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong SimId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)8)]
        [DefaultValue(false)]
        public bool Equipped
        {
            get;
            set;
        }

        /// <summary>
        /// Reason has no initial value, so it stays null when no reason is supplied.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString Reason
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(5, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong Timeout
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(6, (ProtoBuffer.Serialization.ValueTypes)8)]
        [DefaultValue(false)]
        public bool IsMoodBuff
        {
            get;
            set;
        }

        /// <summary>
        /// BuffProgress starts at the enum's 0 value unless it is assigned.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(7, (ProtoBuffer.Serialization.ValueTypes)14)]
        [DefaultValue(0)]
        public DRASANEX.Sims4.Network.Sims.BuffProgressArrow BuffProgress
        {
            get;
            set;
        }

        /// <summary>
        /// CommodityGuid is declared with a different ValueTypes code than the other ulong ids in
        /// this class. It uses the same code as MotiveOverlay.CommodityGuid, so keep the two
        /// declarations matching when you edit either one.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(8, (ProtoBuffer.Serialization.ValueTypes)6)]
        [DefaultValue(0)]
        public ulong CommodityGuid
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(9, (ProtoBuffer.Serialization.ValueTypes)2)]
        [DefaultValue(1)]
        public float RateMultiplier
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(10, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong MoodTypeOverride
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(11, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong TransitionIntoBuffId
        {
            get;
            set;
        }

        /// <summary>
        /// MotiveOverlays is null on a new instance because nothing initialises the array; iterate
        /// it only after a null check.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(12, (ProtoBuffer.Serialization.ValueTypes)11, Kind = (ProtoBuffer.Serialization.LabelKinds)3)]
        public DRASANEX.Sims4.Network.Sims.MotiveOverlay[] MotiveOverlays
        {
            get;
            set;
        }
    }
}
