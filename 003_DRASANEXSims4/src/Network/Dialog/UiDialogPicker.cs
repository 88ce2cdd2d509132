/*
 * Top-level picker dialog message. Type names the picker kind, but each payload sits in its own
 * optional field, and the class does not check that the filled payload matches Type. Interaction,
 * PieMenu and SimClub have no payload field here, so dialogs of those types carry only the shared
 * fields. The constructor sets HideRowDescription to false, which matches its default.
 */
using DRASANEX.Sims4.Network.Localization;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class UiDialogPicker : ProtoMessageBaseReduce<UiDialogPicker>
    {
        /// <summary>
        /// Assigns false, the value the bool already holds; this assignment does not set any other
        /// field.
        /// </summary>
        public UiDialogPicker() : base() { HideRowDescription = false; }

        public enum ObjectPickerType
        {
            Recipe = 1,
            Interaction = 2,
            Sim = 3,
            Object = 4,
            PieMenu = 5,
            Career = 6,
            Outfit = 7,
            Purchase = 8,
            Lot = 9,
            SimClub = 10
        }

        /// <summary>
        /// This field is required and starts at 0, which matches no ObjectPickerType member, so it
        /// must be assigned before the dialog is encoded.
        /// </summary>
        [ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
        public ObjectPickerType Type { get; set; }

        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
        public LocalizedString Title { get; set; }

        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong OwnerSimId { get; set; }

        [ProtoMember(4, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong TargetSimId { get; set; }

        [ProtoMember(5, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool MultiSelect { get; set; }

        [ProtoMember(6, ValueTypes.Message)]
        [DefaultValue(null)]
        public RecipePickerData RecipePickerData { get; set; }

        [ProtoMember(7, ValueTypes.Message)]
        [DefaultValue(null)]
        public SimPickerData SimPickerData { get; set; }

        [ProtoMember(8, ValueTypes.Message)]
        [DefaultValue(null)]
        public ObjectPickerData ObjectPickerData { get; set; }

        [ProtoMember(9, ValueTypes.Message)]
        [DefaultValue(null)]
        public CareerPickerData CareerPickerData { get; set; }

        [ProtoMember(10, ValueTypes.Message)]
        [DefaultValue(null)]
        public OutfitPickerData OutfitPickerData { get; set; }

        /// <summary>
        /// Unsigned count that defaults to 0; nothing in this class relates it to MultiSelect.
        /// </summary>
        [ProtoMember(11, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint MaxSelectable { get; set; }

        [ProtoMember(12, ValueTypes.Message)]
        [DefaultValue(null)]
        public PurchasePickerData ShopPickerData { get; set; }

        [ProtoMember(13, ValueTypes.Message)]
        [DefaultValue(null)]
        public LotPickerData LotPickerData { get; set; }

        [ProtoMember(14, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool IsSortable{ get; set; }

        [ProtoMember(15, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool HideRowDescription { get; set; }

    }
}
