/*
 * Names a Sim and a group id and carries a Canceled flag. It holds data only and has no logic.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Sims
{
    public class DisablePendingInteractionHeadline : ProtoBuffer.Serialization.ProtoMessageBaseReduce<DisablePendingInteractionHeadline>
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
        public ulong GroupId
        {
            get;
            set;
        }

        /// <summary>
        /// Canceled reads false unless it is set, which matches its declared default.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)8)]
        [DefaultValue(false)]
        public bool Canceled
        {
            get;
            set;
        }
    }
}
