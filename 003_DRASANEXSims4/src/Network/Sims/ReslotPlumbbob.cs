/*
 * Names a Sim, an object id, a bone index and an optional Vector3 offset. It holds data only and
 * has no logic.
 */
using System;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Sims
{
    public class ReslotPlumbbob : ProtoBuffer.Serialization.ProtoMessageBaseReduce<ReslotPlumbbob>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong SimId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong ObjId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)13)]
        [DefaultValue(0)]
        public uint Bone
        {
            get;
            set;
        }

        /// <summary>
        /// Offset is null unless it is set, so the default case carries no offset vector at all.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Math.Vector3 Offset
        {
            get;
            set;
        }
    }
}
