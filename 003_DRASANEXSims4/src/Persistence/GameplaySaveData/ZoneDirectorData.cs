/*
 * ZoneDirectorData persists a zone director's state. It holds a ResourceKey, repeated
 * cleanup-action and situation records, an opaque CustomData blob and an optional
 * RestaurantZoneDirectorData.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class ZoneDirectorData : ProtoMessageBaseReduce<ZoneDirectorData>
    {
        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public ResourceKey ResourceKey { get; set; }

        /// <summary>
        /// Both repeated message lists are unpacked, so each entry is written as its own
        /// length-delimited record under field 2 or 3.
        /// </summary>
        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ZoneDirectorCleanupActionData[] CleanupActions { get; set; }

        [ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ZoneDirectorSituationData[] Situations { get; set; }

        /// <summary>
        /// Copied as raw length-delimited bytes with no parsing here.
        /// </summary>
        [ProtoMember(4, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] CustomData { get; set; }

        [ProtoMember(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public RestaurantZoneDirectorData RestaurantData { get; set; }
    }
}
