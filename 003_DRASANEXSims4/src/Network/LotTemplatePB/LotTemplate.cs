/*
 * Top-level lot template message that pairs the structured object list with an architecture blob
 * kept as raw bytes. The object list nests LotObjectList, which in turn nests each LotObject.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.LotTemplatePB
{
    public class LotTemplate : ProtoMessageBaseReduce<LotTemplate>
    {
        [ProtoMember(1, ValueTypes.Message), DefaultValue(null)] 
        public LotObjectList LotObjectList { get; set; }

        [ProtoMember(2, ValueTypes.Bytes), DefaultValue(null)]
        public byte[] Architecture { get; set; }
    }
}
