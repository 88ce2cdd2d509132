/*
 * Defines the categories of social notification. It also defines a protobuf message that pairs a
 * required category and localized string with optional account, sim and event ids.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;

namespace DRASANEX.Sims4.Network.Area
{
    /// <summary>
    /// Members have no explicit values, so Chat is 0 and each later member adds 1, ending with
    /// Exchange at 9. Inserting or reordering members shifts every later number.
    /// </summary>
    public enum SocialNotificationType
    {
        Chat,
        BuddyList,
        BuddyListInvite,
        Wall,
        Gameplay,
        Mtx,
        Immediate,
        GameplayAspiration,
        System,
        Exchange
    }

    public class SocialNotification : ProtoMessageBaseReduce<SocialNotification>
    {
        [ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
        public SocialNotificationType Type
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
        public LocalizedString LocalizedString
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong AccountId
        {
            get;
            set;
        }

        [ProtoMember(4, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SimId
        {
            get;
            set;
        }

        /// <summary>
        /// Field numbers skip 5. Only the number on the wire matters, so the gap has no effect on
        /// encoding.
        /// </summary>
        [ProtoMember(6, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint EventUid
        {
            get;
            set;
        }
    }
}
