/*
 * Adds more protobuf message classes to the same namespace, built the same way: each derives from
 * ProtoMessageBaseReduce over itself and maps properties to wire tags with ProtoMember. Several
 * reuse messages defined elsewhere, such as Vector3 for camera targets, MannequinSimData,
 * AnimationStateRequest, and CustomizableObjectData inside CustomizableObjectDataList.
 * ShowFamilyTree is recursive: a root FamilyTreeNode nests spouse, parent, child and other
 * relative nodes of the same type. The two constructors set properties to their declared defaults.
 */
using System;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.Animation;
using DRASANEX.Sims4.Network.Math;
using DRASANEX.Sims4.Persistence.SimObjectAttributes;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
    public class SetObjectDefinitionId : ProtoMessageBaseReduce<SetObjectDefinitionId>
    {
        /// <summary>
        /// The only field is numbered 3 rather than 1; tags are matched by number, so the other
        /// side must use 3 for DefId to be read.
        /// </summary>
        [ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong DefId { get; set; }
    }

    public class FocusCamera : ProtoMessageBaseReduce<FocusCamera>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Id { get; set; }

        /// <summary>
        /// Location under tag 2 and Position under tag 4 are both Vector3 messages defaulting to
        /// null, so either, both or neither can be present alongside Id and FollowMode.
        /// </summary>
        [ProtoMember(2, ValueTypes.Message)]
        [DefaultValue(null)]
        public Vector3 Location { get; set; }

        [ProtoMember(3, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool FollowMode { get; set; }

        [ProtoMember(4, ValueTypes.Message)]
        [DefaultValue(null)]
        public Vector3 Position {get; set;}
    }

    public class SetSimAgeProgressTooltipData : ProtoMessageBaseReduce<SetSimAgeProgressTooltipData>
    {
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint CurrentDay { get; set; }

        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint ReadyToAgeDay { get; set; }

        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint DaysAlive { get; set; }
    }

    public class MoveHouseholdIntoLotFromGallery : ProtoMessageBaseReduce<MoveHouseholdIntoLotFromGallery>
    {
        /// <summary>
        /// ZoneId is a required single Fixed64, while ZoneIds under tag 4 is a packed Fixed64 list;
        /// three zone ids pack into one 24-byte payload after the tag and length.
        /// </summary>
        [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong ZoneId { get; set; }

        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong HouseholdId { get; set; }

        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint NumHouseholdSims { get; set; }

        [ProtoMember(4, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] ZoneIds { get; set; }
    }

    public class SetOccultTypes : ProtoMessageBaseReduce<SetOccultTypes>
    {
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint OccultTypes {get; set;}
    }

    public class SetCurrentOccultTypes : ProtoMessageBaseReduce<SetCurrentOccultTypes>
    {
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint CurrentOccultTypes { get; set; }
    }

    public class SetMannequinData : ProtoMessageBaseReduce<SetMannequinData>
    {
        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public MannequinSimData SimInfoData { get; set; }
    }

    public class SetMannequinPose : ProtoMessageBaseReduce<SetMannequinPose>
    {
        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public AnimationStateRequest AnimationPose { get; set; }
    }

    public class ShowFamilyTree : ProtoMessageBaseReduce<ShowFamilyTree>
    {
        /// <summary>
        /// Each relative is a full nested FamilyTreeNode written inside its parent node's bytes, so
        /// a sim reached by several relations is serialized once per appearance, and the message
        /// nests as deep as the tree does.
        /// </summary>
        public class FamilyTreeNode : ProtoMessageBaseReduce<FamilyTreeNode>
        {
            [ProtoMember(1, ValueTypes.Fixed64)]
            [DefaultValue(0)]
            public ulong SimId { get; set; }

            [ProtoMember(2, ValueTypes.Message)]
            [DefaultValue(null)]
            public FamilyTreeNode Spouse { get; set; }

            [ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
            public FamilyTreeNode[] Parents { get; set; }

            [ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
            public FamilyTreeNode[] Children { get; set; }

            [ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
            public FamilyTreeNode[] Siblings { get; set; }

            [ProtoMember(6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
            public FamilyTreeNode[] Grandparents { get; set; }

            [ProtoMember(7, ValueTypes.Message, Kind = LabelKinds.Repeated)]
            public FamilyTreeNode[] Grandchildren { get; set; }

            [ProtoMember(8, ValueTypes.Message, Kind = LabelKinds.Repeated)]
            public FamilyTreeNode[] DivorcedSpouses { get; set; }

            [ProtoMember(9, ValueTypes.Message, Kind = LabelKinds.Repeated)]
            public FamilyTreeNode[] DeadSpouses { get; set; }
        }

        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public FamilyTreeNode Root { get; set; }
    }

    public class CustomizableObjectData : ProtoMessageBaseReduce<CustomizableObjectData>
    {
        /// <summary>
        /// uint.MaxValue matches the DefaultValue on TextureEffect; without this assignment a new
        /// instance would hold C#'s 0 and disagree with the declared default.
        /// </summary>
        public CustomizableObjectData()
        {
            TextureEffect = uint.MaxValue;
        }

        [ProtoMember(1, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong ObjectId { get; set; }

        /// <summary>
        /// Attributes is an opaque byte array under the Bytes type; nothing here parses it, and
        /// null is its declared default.
        /// </summary>
        [ProtoMember(2, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] Attributes { get; set; }

        /// <summary>
        /// TextureId here is Fixed64, while MakeMemoryFromPhoto's TextureId is a required UInt64
        /// varint, so the same-named field has different wire encodings in the two messages.
        /// </summary>
        [ProtoMember(3, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong TextureId { get; set; }

        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint MaterialVariant { get; set; }

        [ProtoMember(5, ValueTypes.UInt32)]
        [DefaultValue(uint.MaxValue)]
        public uint TextureEffect { get; set; }
    }

    public class CustomizableObjectDataList : ProtoMessageBaseReduce<CustomizableObjectDataList>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CustomizableObjectData[] ObjectData { get; set; }
    }

    public class MakeMemoryFromPhoto : ProtoMessageBaseReduce<MakeMemoryFromPhoto>
    {
        public MakeMemoryFromPhoto()
        {
            Favorite = false;
        }

        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong HouseholdId { get; set; }

        /// <summary>
        /// SimIds is a packed varint list; unlike the packed Fixed64 lists, each id takes one to
        /// ten bytes depending on its size.
        /// </summary>
        [ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] SimIds { get; set; }

        [ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong TextureId { get; set; }

        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint FilterStyle { get; set; }

        [ProtoMember(5, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool Favorite { get; set; }

        [ProtoMember(6, ValueTypes.String)]
        [DefaultValue(null)]
        public string TimeStamp { get; set; }
    }

    public class SetBuckFunds : ProtoMessageBaseReduce<SetBuckFunds>
    {
        /// <summary>
        /// BucksType is required; ClubId and SimId are optional Fixed64 values defaulting to 0, so
        /// a message can leave both unset.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint BucksType { get; set; }

        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint AvailableFunds { get; set; }

        [ProtoMember(3, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong ClubId { get; set; }

        [ProtoMember(4, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong SimId { get; set; }
    }

    public class SetRetailFunds : ProtoMessageBaseReduce<SetRetailFunds>
    {
        /// <summary>
        /// AvailableFunds is a signed Int32, unlike the unsigned AvailableFunds in SetBuckFunds; a
        /// negative balance such as -1 encodes as a ten-byte varint.
        /// </summary>
        [ProtoMember(1, ValueTypes.Int32, Kind = LabelKinds.Required)]
        public int AvailableFunds { get; set; }

        [ProtoMember(2, ValueTypes.Int32)]
        [DefaultValue(0)]
        public int VfxAmount { get; set; }
    }

    public class SetRetailDailyItemsSold : ProtoMessageBaseReduce<SetRetailDailyItemsSold>
    {
        /// <summary>
        /// Both daily retail totals are required UInt32 values, so negative amounts cannot be
        /// represented in these two messages.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint DailyRetailItemsSold { get; set; }
    }

    public class SetRetailDailyOutgoingCosts : ProtoMessageBaseReduce<SetRetailDailyOutgoingCosts>
    {
        [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint DailyRetailOutgoingCosts { get; set; }
    }
}
