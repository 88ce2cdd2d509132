/*
 * Defines protobuf messages for game dialogs: assigning a personality to a sim, a retail summary
 * and employee management screen, a perk list bought with a bucks type, and a balance transfer
 * across lots. Screen messages embed row messages as repeated Message fields (line items, employee
 * rows with skill data, perks, lot rows), and texts are LocalizedString messages from the
 * Localization namespace. Sims, skills and perks are referenced by 64-bit ids; the classes share
 * no state and need no call order.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.Dialog;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.UI;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Dialog
{
    /// <summary>
    /// SimId, Dialog, SecondaryTitle and AgeDescription are Required; the two extra texts, slot
    /// count and trait and aspiration lists are optional.
    /// </summary>
    public class SimPersonalityAssignmentDialog : ProtoMessageBaseReduce<SimPersonalityAssignmentDialog>
    {
        [ProtoMemberAttribute(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong SimId { get; set; }

        /// <summary>
        /// Embeds a full UiDialogMessage from the UI namespace as a nested message.
        /// </summary>
        [ProtoMemberAttribute(2, ValueTypes.Message, Kind = LabelKinds.Required)]
        public UiDialogMessage Dialog { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Message, Kind = LabelKinds.Required)]
        public LocalizedString SecondaryTitle { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.Message, Kind = LabelKinds.Required)]
        public LocalizedString AgeDescription { get; set; }

        [ProtoMemberAttribute(5, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public LocalizedString NamingTitleText { get; set; }

        [ProtoMemberAttribute(6, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public LocalizedString AspirationsAndTraitAssignmentText { get; set; }

        /// <summary>
        /// AvailableTraitSlots is a 64-bit count that defaults to 0.
        /// </summary>
        [ProtoMemberAttribute(7, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong AvailableTraitSlots { get; set; }

        /// <summary>
        /// Packed repeated fields put every id in one length-delimited block of varints instead of
        /// a tag per element, so this setting has to match the reader's.
        /// </summary>
        [ProtoMemberAttribute(8, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] CurrentPersonalityTraitIds { get; set; }

        [ProtoMemberAttribute(9, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] AvailablePersonalityTraitIds { get; set; }

        [ProtoMemberAttribute(10, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] AvailableAspirationIds { get; set; }

        /// <summary>
        /// IsFemale defaults to false when the field is absent.
        /// </summary>
        [ProtoMemberAttribute(11, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool IsFemale { get; set; }
    }

    /// <summary>
    /// Only Name is Required; Subtitle, Icon, HoursOpen, line items and TotalAmount may be absent.
    /// </summary>
    public class RetailSummaryDialog : ProtoMessageBaseReduce<RetailSummaryDialog>
    {
        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public LocalizedString Name { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public LocalizedString Subtitle { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public IconInfo Icon { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint HoursOpen { get; set; }

        [ProtoMemberAttribute(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RetailSummaryLineItem[] LineItems { get; set; }

        /// <summary>
        /// TotalAmount is a signed Int32; as a plain varint a negative value takes 10 bytes on the
        /// wire, because it is sign-extended to 64 bits.
        /// </summary>
        [ProtoMemberAttribute(6, ValueTypes.Int32)]
        [DefaultValueAttribute(0)]
        public int TotalAmount { get; set; }
    }

    /// <summary>
    /// One row of a RetailSummaryDialog: a required name, an optional type text and a signed
    /// amount.
    /// </summary>
    public class RetailSummaryLineItem : ProtoMessageBaseReduce<RetailSummaryLineItem>
    {
        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public LocalizedString Name { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public LocalizedString ItemType { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Int32)]
        [DefaultValueAttribute(0)]
        public int Value { get; set; }
    }

    /// <summary>
    /// HiringSimId is a required Fixed64, while current employees and candidate sims use the same
    /// row type in two separate repeated fields.
    /// </summary>
    public class RetailManageEmployeesDialog : ProtoMessageBaseReduce<RetailManageEmployeesDialog>
    {
        [ProtoMemberAttribute(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong HiringSimId { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RetailEmployeeRowData[] Employees { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RetailEmployeeRowData[] AvailableSims { get; set; }

        /// <summary>
        /// OpenSlots and LockedSlots are separate counts, each defaulting to 0.
        /// </summary>
        [ProtoMemberAttribute(4, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint OpenSlots { get; set; }

        [ProtoMemberAttribute(5, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint LockedSlots { get; set; }
    }

    /// <summary>
    /// Each employee row nests its own repeated RetailEmployeeSkillData list.
    /// </summary>
    public class RetailEmployeeRowData : ProtoMessageBaseReduce<RetailEmployeeRowData>
    {
        [ProtoMemberAttribute(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong SimId { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public LocalizedString SatisfactionString { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint Pay { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RetailEmployeeSkillData[] SkillData { get; set; }

        /// <summary>
        /// CurrentCareerLevel and MaxCareerLevel both default to 0 when absent.
        /// </summary>
        [ProtoMemberAttribute(5, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint CurrentCareerLevel { get; set; }

        [ProtoMemberAttribute(6, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint MaxCareerLevel { get; set; }
    }

    /// <summary>
    /// Same fields as SkillDelete's id plus CurrPoints, but with CurrPoints optional.
    /// </summary>
    public class RetailEmployeeSkillData : ProtoMessageBaseReduce<RetailEmployeeSkillData>
    {
        [ProtoMemberAttribute(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong SkillId { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint CurrPoints { get; set; }
    }

    /// <summary>
    /// BucksType is a required 32-bit value that groups the perks listed in PerkList.
    /// </summary>
    public class GameplayPerkList : ProtoMessageBaseReduce<GameplayPerkList>
    {
        [ProtoMemberAttribute(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint BucksType { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public GameplayPerk[] PerkList { get; set; }
    }

    public class GameplayPerk : ProtoMessageBaseReduce<GameplayPerk>
    {
        /// <summary>
        /// The constructor sets Type to PerkType.Default so a new perk matches the DefaultValue on
        /// Type.
        /// </summary>
        public GameplayPerk() {
            Type = PerkType.Default;
        }

        [ProtoMemberAttribute(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong Id { get; set; }

        /// <summary>
        /// Type is sent as the enum's numeric value, here 0, 1 or 2.
        /// </summary>
        [ProtoMemberAttribute(2, ValueTypes.Enum)]
        [DefaultValueAttribute(PerkType.Default)]
        public PerkType Type { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public LocalizedString DisplayName { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public LocalizedString Description { get; set; }

        [ProtoMemberAttribute(5, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public LocalizedString DisabledTooltip { get; set; }

        [ProtoMemberAttribute(6, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public IconInfo Icon { get; set; }

        [ProtoMemberAttribute(7, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint Cost { get; set; }

        /// <summary>
        /// Affordable, Purchased and Locked are separate flags, each defaulting to false.
        /// </summary>
        [ProtoMemberAttribute(8, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool Affordable { get; set; }

        [ProtoMemberAttribute(9, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool Purchased { get; set; }

        [ProtoMemberAttribute(10, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong Category { get; set; }

        /// <summary>
        /// LockOnPurchase and ConflictingPerks hold packed Fixed64 ids, so each id costs exactly 8
        /// bytes inside a single length-delimited block.
        /// </summary>
        [ProtoMemberAttribute(11, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] LockOnPurchase { get; set; }

        [ProtoMemberAttribute(12, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool Locked { get; set; }

        /// <summary>
        /// NextPerkId is a single optional Fixed64 id that defaults to 0.
        /// </summary>
        [ProtoMemberAttribute(13, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong NextPerkId { get; set; }

        [ProtoMemberAttribute(14, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] ConflictingPerks { get; set; }

        /// <summary>
        /// Members take their implicit values: Default is 0, Object 1 and Caspart 2.
        /// </summary>
        public enum PerkType {
            Default,
            Object,
            Caspart
        }
    }

    /// <summary>
    /// TransferAmount is an unsigned required amount, while each lot's Balance below is signed.
    /// </summary>
    public class BalanceTransferDialog : ProtoMessageBaseReduce<BalanceTransferDialog>
    {
        [ProtoMemberAttribute(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint TransferAmount { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public BalanceTransferLotData[] LotData { get; set; }
    }

    /// <summary>
    /// One lot row: a required name, a zone id defaulting to 0 and a signed balance.
    /// </summary>
    public class BalanceTransferLotData : ProtoMessageBaseReduce<BalanceTransferLotData>
    {
        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public LocalizedString LotName { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong ZoneId { get; set; }

        /// <summary>
        /// Balance is a signed Int32, so a lot row can carry a negative balance.
        /// </summary>
        [ProtoMemberAttribute(3, ValueTypes.Int32)]
        [DefaultValueAttribute(0)]
        public int Balance { get; set; }
    }
}
