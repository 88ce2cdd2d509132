/*
 * Carries only a ulong Sim id. Its ValueTypes code differs from the one that most sibling messages
 * use for SimId, so copy this declaration, not a neighbour's, when editing.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionMixerLock : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionMixerLock>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)6, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong SimId
        {
            get;
            set;
        }
    }
}
