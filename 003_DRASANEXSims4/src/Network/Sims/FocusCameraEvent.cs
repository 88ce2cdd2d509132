/*
 * Carries a ulong id, two optional Vector3 values and a follow flag. It holds data only and has no
 * logic.
 */
using System;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Sims
{
    public class FocusCameraEvent : ProtoBuffer.Serialization.ProtoMessageBaseReduce<FocusCameraEvent>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong Id
        {
            get;
            set;
        }

        /// <summary>
        /// Location and Position are separate Vector3 members under keys 2 and 4, and both start as
        /// null. FollowMode starts as false.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Math.Vector3 Location
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)8)]
        [DefaultValue(false)]
        public bool FollowMode
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Math.Vector3 Position
        {
            get;
            set;
        }
    }
}
