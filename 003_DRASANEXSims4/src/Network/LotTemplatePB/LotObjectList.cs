/*
 * Groups the LotObject messages for one lot id into a single message, which LotTemplate embeds as
 * its tag 1 field.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.LotTemplatePB
{
    public class LotObjectList : ProtoMessageBaseReduce<LotObjectList>
    {
        [ProtoMember(1, ValueTypes.UInt32), DefaultValue((uint)0)] 
        public uint LotId { get; set; }

        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public LotObject[] LotObjects { get; set; }
    }
}
