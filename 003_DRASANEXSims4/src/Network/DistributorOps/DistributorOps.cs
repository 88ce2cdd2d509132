/*
 * Declares protobuf message shapes as plain classes, each deriving from ProtoMessageBaseReduce
 * over itself, with every serialized property mapped to a wire tag and encoding by ProtoMember and
 * given a DefaultValue when optional. Containers hold other messages by composition:
 * SetCurrentWhims carries WhimGoal entries, PreloadSimOutfit carries OutfitTypeAndIndex pairs, and
 * text and icons arrive as LocalizedString and ResourceKey messages. The classes hold only data,
 * and nothing here fixes the order in which operations are sent.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.Animation;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class WhimGoal : ProtoMessageBaseReduce<WhimGoal>
    {
        /// <summary>
        /// Sent as an enum varint under tag 14; Default is 0, which matches the property's declared
        /// default, so an unset WhimType reads as Default.
        /// </summary>
        public enum WhimGoalWhimType : int
        {
            Default = 0,
            Dare = 1,
        }

        /// <summary>
        /// Assigns three properties the same values that C# already gives a new instance and that
        /// their DefaultValue attributes declare, so a fresh goal agrees with the declared
        /// defaults.
        /// </summary>
        public WhimGoal()
        {
            WhimTargetSim = 0;
            WhimEmotional = false;
            WhimMoodGuid64 = 0;
        }

        /// <summary>
        /// UInt64 is varint-encoded: a small id such as 5 takes one byte and the largest take ten,
        /// whereas WhimTargetSim under tag 8 uses Fixed64 and always takes eight bytes.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong WhimGuid64 { get; set; }

        [ProtoMember(2, ValueTypes.Message)]
        [DefaultValue(null)]
        public LocalizedString WhimName { get; set; }

        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint WhimScore { get; set; }

        [ProtoMember(4, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool WhimNoncancel { get; set; }

        [ProtoMember(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public ResourceKey WhimIconKey { get; set; }

        [ProtoMember(6, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint WhimGoalCount { get; set; }

        [ProtoMember(7, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint WhimCurrentCount { get; set; }

        [ProtoMember(8, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong WhimTargetSim { get; set; }

        [ProtoMember(9, ValueTypes.Message)]
        [DefaultValue(null)]
        public LocalizedString WhimTooltip { get; set; }

        [ProtoMember(10, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool WhimEmotional { get; set; }

        [ProtoMember(11, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong WhimMoodGuid64 { get; set; }

        [ProtoMember(12, ValueTypes.Message)]
        [DefaultValue(null)]
        public LocalizedString WhimTooltipReason { get; set; }

        [ProtoMember(13, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool WhimLocked { get; set; }

        /// <summary>
        /// Tags 1 to 14 are each used once in this message; a reader matches fields by these
        /// numbers, so renumbering a property breaks compatibility with the other side even if its
        /// name stays the same.
        /// </summary>
        [ProtoMember(14, ValueTypes.Enum)]
        [DefaultValue(0)]
        public WhimGoalWhimType WhimType { get; set; }
    }

    public class SetCurrentWhims : ProtoMessageBaseReduce<SetCurrentWhims>
    {
        /// <summary>
        /// Repeated message field: each WhimGoal is written as its own tag-1 length-delimited entry
        /// in array order, and an empty array puts no entries on the wire.
        /// </summary>
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public WhimGoal[] WhimGoals { get; set; }
    }

    public class SetWhimComplete : ProtoMessageBaseReduce<SetWhimComplete>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong WhimGuid64 { get; set; }
    }

    public class SetWhimBucks : ProtoMessageBaseReduce<SetWhimBucks>
    {
        public enum WhimBuckReason : int
        {
            Load = 0,
            Aspiration = 1,
            Whim = 2,
            Command = 3,
            PurchasedReward = 4,
        }

        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong WhimBucks { get; set; }

        [ProtoMember(2, ValueTypes.Enum)]
        [DefaultValue(0)]
        public WhimBuckReason Reason { get; set; }
    }

    public class SetTraits : ProtoMessageBaseReduce<SetTraits>
    {
        /// <summary>
        /// Packed repeated varints: all trait ids share one tag-1 length-prefixed block instead of
        /// a tag per element, so three ids below 128 encode as a tag byte, a length of 3 and three
        /// one-byte values.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] TraitIds { get; set; }
    }

    // An operation to change the age of the selected sim
    public class ChangeSimAge : ProtoMessageBaseReduce<ChangeSimAge>
    {
        /// <summary>
        /// Required with no DefaultValue, so every message is expected to carry it; Age is a plain
        /// unsigned number with no range check here.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint Age { get; set; }
    }

    // An operation to set the account ID of the selected sim
    public class SetAccountId : ProtoMessageBaseReduce<SetAccountId>
    {
        [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong AccountId { get; set; }
    }

    // An operation to set whether the selected sim is an NPC
    public class SetIsNpc : ProtoMessageBaseReduce<SetIsNpc>
    {
        [ProtoMember(1, ValueTypes.Bool, Kind = LabelKinds.Required)]
        public bool IsNpc { get; set; }
    }

    // An operation to set the list of related objects that we should send data for
    public class SetRelatedObjects : ProtoMessageBaseReduce<SetRelatedObjects>
    {
        /// <summary>
        /// Packed Fixed64: every id costs exactly eight bytes, so four related objects give a
        /// 32-byte payload after the tag and length, while TargetSimId under tag 2 stays optional
        /// with 0 as its default.
        /// </summary>
        [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] RelatedObjectIds { get; set; }

        [ProtoMember(2, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong TargetSimId { get; set; }
    }

    public class PreloadSimOutfit : ProtoMessageBaseReduce<PreloadSimOutfit>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public OutfitTypeAndIndex[] Outfits { get; set; }
    }

    public class OutfitTypeAndIndex : ProtoMessageBaseReduce<OutfitTypeAndIndex>
    {
        [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint Type { get; set; }

        [ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint Index { get; set; }
    }

    public class SetWallsUpOrDown : ProtoMessageBaseReduce<SetWallsUpOrDown>
    {
        [ProtoMember(1, ValueTypes.Bool, Kind = LabelKinds.Required)]
        public bool WallsUp { get; set; }

        [ProtoMember(2, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool HideLivablePlexes { get; set; }
    }

    public class SetCanLiveDrag : ProtoMessageBaseReduce<SetCanLiveDrag>
    {
        [ProtoMember(1, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool CanLiveDrag { get; set; }
    }

    /// <summary>
    /// LiveDragStart, LiveDragEnd and LiveDragCancel share tag 1 for the dragged object id and tag
    /// 2 for the start system, and End and Cancel share tag 3 for the end system, so the three
    /// messages line up field by field.
    /// </summary>
    public class LiveDragStart : ProtoMessageBaseReduce<LiveDragStart>
    {
        [ProtoMember(1, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong LiveDragObjectId { get; set; }

        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint DragStartSystem { get; set; }

        [ProtoMember(3, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] DropObjectIds { get; set; }

        [ProtoMember(4, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong StackId { get; set; }

        /// <summary>
        /// SellValue is a signed Int32 varint: non-negative values stay compact, but a negative one
        /// such as -1 is sign-extended and takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(5, ValueTypes.Int32)]
        [DefaultValue(0)]
        public int SellValue { get; set; }
    }

    public class LiveDragEnd : ProtoMessageBaseReduce<LiveDragEnd>
    {
        [ProtoMember(1, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong LiveDragObjectId { get; set; }

        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint DragStartSystem { get; set; }

        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint DragEndSystem { get; set; }

        [ProtoMember(4, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong NextDragObjectId { get; set; }
    }

    public class LiveDragCancel : ProtoMessageBaseReduce<LiveDragCancel>
    {
        [ProtoMember(1, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong LiveDragObjectId { get; set; }

        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint DragStartSystem { get; set; }

        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint DragEndSystem { get; set; }
    }

    public class SetPhoneSilence : ProtoMessageBaseReduce<SetPhoneSilence>
    {
        [ProtoMember(1, ValueTypes.Bool, Kind = LabelKinds.Required)]
        public bool Silence { get; set; }
    }

    public class SetBabySkinTone : ProtoMessageBaseReduce<SetBabySkinTone>
    {
        /// <summary>
        /// Sixteen values, 0 through 15, sent as an int varint under tag 1; Light, at 0, is the
        /// declared default.
        /// </summary>
        public enum SetBabySkinToneBabySkinTone : int
        {
            Light = 0,
            Medium = 1,
            Dark = 2,
            Blue = 3,
            Green = 4,
            Red = 5,
            AlienBlue = 6,
            AlienBlueLight = 7,
            AlienGreen = 8,
            AlienGreenLight = 9,
            AlienPurple = 10,
            AlienPurpleLight = 11,
            AlienTeal = 12,
            AlienTealLight = 13,
            AlienWhite = 14,
            AdultSim = 15,
        }

        [ProtoMember(1, ValueTypes.Enum)]
        [DefaultValue(0)]
        public SetBabySkinToneBabySkinTone BabySkinTone { get; set; }
    }

    public class SetAwayAction : ProtoMessageBaseReduce<SetAwayAction>
    {
        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public ResourceKey Icon { get; set; }

        [ProtoMember(2, ValueTypes.Message)]
        [DefaultValue(null)]
        public LocalizedString Tooltip { get; set; }
    }
}
