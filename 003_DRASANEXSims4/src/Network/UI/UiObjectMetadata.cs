/*
 * Protobuf message of display metadata for an object, with 26 fields numbered 1 to 26 covering
 * hover-tip styles, crafting and recipe details, icons, localized texts and free-form strings.
 * None of the fields is required. Single fields carry a zero, null or Disabled default, while the
 * four repeated fields (7, 16, 19, 20) carry none. The constructor sets both hover-tip styles, so
 * a message built in code starts in the state its DefaultValue attributes declare.
 */
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.Sparse;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.UI
{
    public class UiObjectMetadata : ProtoMessageBaseReduce<UiObjectMetadata>
    {
        /// <summary>
        /// Disabled is the first HoverTipStyle member, so its value is 0, the same value the
        /// properties would hold without these assignments; both therefore start at 0, matching
        /// their DefaultValue attributes.
        /// </summary>
        public UiObjectMetadata()
        {
            this.HoverTip = UiObjectMetadata.HoverTipStyle.Disabled;
            this.DebugHoverTip = UiObjectMetadata.HoverTipStyle.Disabled;
        }

        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public SparseMessageData SparseData { get; set; }

        /// <summary>
        /// HoverTip and DebugHoverTip are separate fields, 2 and 3, sharing one enum, so each can
        /// take a different style.
        /// </summary>
        [ProtoMember(2, ValueTypes.Enum)]
        [DefaultValue(UiObjectMetadata.HoverTipStyle.Disabled)]
        public UiObjectMetadata.HoverTipStyle HoverTip { get; set; }

        [ProtoMember(3, ValueTypes.Enum)]
        [DefaultValue(UiObjectMetadata.HoverTipStyle.Disabled)]
        public UiObjectMetadata.HoverTipStyle DebugHoverTip { get; set; }

        [ProtoMember(4, ValueTypes.String)]
        [DefaultValue(null)]
        public string CustomName { get; set; }

        [ProtoMember(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString RecipeName { get; set; }

        /// <summary>
        /// Uses Fixed64, eight bytes on the wire, while SpoiledTime below uses a varint UInt64.
        /// </summary>
        [ProtoMember(6, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong CrafterSimId { get; set; }

        /// <summary>
        /// Repeated fields here are arrays with no DefaultValue; on a message built in code the
        /// array stays null until assigned, so code should not assume it is empty.
        /// </summary>
        [ProtoMember(7, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString[] BuffEffects { get; set; }

        [ProtoMember(8, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString RecipeDescription { get; set; }

        [ProtoMember(9, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Quality { get; set; }

        [ProtoMember(10, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Servings { get; set; }

        [ProtoMember(11, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SpoiledTime { get; set; }

        [ProtoMember(12, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString PercentageLeft { get; set; }

        [ProtoMember(13, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString StyleName { get; set; }

        [ProtoMember(14, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint SimoleonValue { get; set; }

        [ProtoMember(15, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey MainIcon { get; set; }

        [ProtoMember(16, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey[] SubIcons { get; set; }

        [ProtoMember(17, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString QualityDescription { get; set; }

        /// <summary>
        /// Fixed32 always writes four bytes, unlike the varint UInt32 used for Quality and
        /// Servings.
        /// </summary>
        [ProtoMember(18, ValueTypes.Fixed32)]
        [DefaultValue(0)]
        public uint QualityColor { get; set; }

        [ProtoMember(19, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString[] ObjectInfoNames { get; set; }

        [ProtoMember(20, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString[] ObjectInfoDescriptions { get; set; }

        [ProtoMember(21, ValueTypes.String)]
        [DefaultValue(null)]
        public string Inscription { get; set; }

        [ProtoMember(22, ValueTypes.String)]
        [DefaultValue(null)]
        public string CustomDescription { get; set; }

        [ProtoMember(23, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString Header { get; set; }

        [ProtoMember(24, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString Subtext { get; set; }

        [ProtoMember(25, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString CraftedByText { get; set; }

        [ProtoMember(26, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString StolenFromText { get; set; }

        /// <summary>
        /// Wire values run in declaration order from Disabled at 0 to IconTitleDescription at 6;
        /// adding a member at the end keeps existing values, while inserting one shifts every later
        /// number.
        /// </summary>
        public enum HoverTipStyle
        {
            Disabled,
            Default,
            ConsumableCraftable,
            Gardening,
            Collection,
            CustomObject,
            IconTitleDescription
        }
    }
}
