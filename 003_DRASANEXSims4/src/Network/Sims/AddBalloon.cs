/*
 * Defines a message that asks for a balloon over a Sim, identified by a ulong Sim id. The picture
 * can come from a resource key, another Sim's id, a managed object id or an icon info, with an
 * optional overlay key. The nested enums supply the balloon's type and priority, and a float sets
 * its duration. Every member is an auto-property with no logic, so the message stores whatever the
 * caller or serializer assigns.
 */
using System;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Sims
{
    public class AddBalloon : ProtoBuffer.Serialization.ProtoMessageBaseReduce<AddBalloon>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong SimId
        {
            get;
            set;
        }

        /// <summary>
        /// Icon, Overlay, IconObject and CategoryIcon are reference types that no constructor sets,
        /// so all four are null on a new instance; check each one before dereferencing it.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey Icon
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong IconSimId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(5, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey Overlay
        {
            get;
            set;
        }

        /// <summary>
        /// Type and Priority start at the enum value 0 unless assigned, so an untouched instance
        /// reads as ThoughtType with MotiveFailurePriority.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(6, (ProtoBuffer.Serialization.ValueTypes)14)]
        [DefaultValue(0)]
        public DRASANEX.Sims4.Network.Sims.AddBalloon.BalloonType Type
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(7, (ProtoBuffer.Serialization.ValueTypes)14)]
        [DefaultValue(0)]
        public DRASANEX.Sims4.Network.Sims.AddBalloon.BalloonPriority Priority
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing here limits Duration, so a zero, negative or NaN float is kept exactly as it was
        /// set.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(8, (ProtoBuffer.Serialization.ValueTypes)2)]
        [DefaultValue(0)]
        public float Duration
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(9, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Consts.ManagerObjectId IconObject
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(10, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.UI.IconInfo CategoryIcon
        {
            get;
            set;
        }

        /// <summary>
        /// The two enums number their members differently: SpeechPriority and SpeechType are both
        /// 1, but ThoughtPriority is 2 while ThoughtType is 0. Casting a value from one enum to the
        /// other therefore changes its meaning.
        /// </summary>
        public enum BalloonPriority : int
        {
            MotiveFailurePriority = 0,
            SpeechPriority = 1,
            ThoughtPriority = 2
        }

        public enum BalloonType : int
        {
            ThoughtType = 0,
            SpeechType = 1,
            DistressType = 2
        }
    }
}
