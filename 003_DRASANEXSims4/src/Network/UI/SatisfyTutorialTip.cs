/*
 * Single-field message whose required field 1 is a tutorial tip id, sent as an 8-byte fixed64
 * value.
 */
using System.Diagnostics.CodeAnalysis;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class SatisfyTutorialTip : ProtoMessageBaseReduce<SatisfyTutorialTip>
    {
        [ProtoMember (1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong TutorialTipId { get; set; }
        public SatisfyTutorialTip() {}
    }
}
