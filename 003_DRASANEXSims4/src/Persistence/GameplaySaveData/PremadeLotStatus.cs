/*
 * Records whether a lot is premade. LotId is required, and IsPremade defaults to false, so a
 * status carrying only the id reads as not premade.
 */
using DRASANEX.Sims4.Network; 
using ProtoBuffer.Serialization; 
using System; 
using System.ComponentModel; 

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class PremadeLotStatus : ProtoMessageBaseReduce<PremadeLotStatus>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong LotId
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool IsPremade
        {
            get;
            set;
        }
    }
}
