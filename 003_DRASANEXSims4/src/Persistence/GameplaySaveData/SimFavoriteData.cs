/*
 * Holds favorite recipe ids as one packed list of fixed eight-byte values; the message has no
 * other field.
 */
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class SimFavoriteData : ProtoMessageBaseReduce<SimFavoriteData>
    {
        [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] RecipeIds
        {
            get;
            set;
        }
    }
}
