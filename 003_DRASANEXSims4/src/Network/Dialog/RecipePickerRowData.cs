/*
 * Describes one recipe picker row: the shared base row data together with several prices, a skill
 * level, linked option ids, an icon key, ingredient entries and display data. The constructor
 * makes VisibleAsSubrow start true to match its declared default.
 */
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class RecipePickerRowData : ProtoMessageBaseReduce<RecipePickerRowData>
    {
        /// <summary>
        /// Without this assignment, VisibleAsSubrow would start false even though its DefaultValue
        /// attribute says true.
        /// </summary>
        public RecipePickerRowData() : base() { VisibleAsSubrow = true; }

        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData { get; set; }

        /// <summary>
        /// Price, PriceWithIngredients and DiscountedPrice are three separate unsigned fields.
        /// Nothing in this class derives one from another, so the sender must fill each one it
        /// needs.
        /// </summary>
        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Price { get; set; }

        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint SkillLevel { get; set; }

        /// <summary>
        /// Packed list of uint values; an empty array adds nothing to the encoded message.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] LinkedOptionIds { get; set; }

        /// <summary>
        /// Optional nested ResourceKey that stays null when no icon is sent.
        /// </summary>
        [ProtoMember(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public ResourceKey EventIcon { get; set; }

        [ProtoMember(6, ValueTypes.Bool)]
        [DefaultValue(true)]
        public bool VisibleAsSubrow { get; set; }

        [ProtoMember(7, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RecipeIngredientData[] Ingredients { get; set; }

        [ProtoMember(8, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint PriceWithIngredients { get; set; }

        /// <summary>
        /// MtxId is Fixed64, so it always occupies eight bytes whenever it is written.
        /// </summary>
        [ProtoMember(9, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong MtxId { get; set; }

        [ProtoMember(10, ValueTypes.Message)]
        [DefaultValue(null)]
        public LocalizedString ServingDisplayName { get; set; }

        [ProtoMember(11, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint DiscountedPrice { get; set; }
    }
}
