/*
 * OpenStreetDirectorData saves an open-street director's state: its ResourceKey, ids of the
 * objects it created, situation ids, loaded layer ids, an opaque CustomData blob and full
 * situation records. The id lists are packed, but they differ in encoding, as noted below.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class OpenStreetDirectorData : ProtoMessageBaseReduce<OpenStreetDirectorData>
    {
        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public ResourceKey ResourceKey
        {
            get;
            set;
        }

        /// <summary>
        /// Packed fixed64 uses eight bytes per id. SituationIds below are packed varints instead,
        /// so a situation id under 128 takes one byte.
        /// </summary>
        [ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] CreatedObjects
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] SituationIds
        {
            get;
            set;
        }

        /// <summary>
        /// Raw length-delimited bytes that this class does not parse; ZoneDirectorData also keeps a
        /// CustomData blob at field 4.
        /// </summary>
        [ProtoMember(4, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] CustomData
        {
            get;
            set;
        }

        [ProtoMember(5, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] LoadedLayers
        {
            get;
            set;
        }

        /// <summary>
        /// Uses the same ZoneDirectorSituationData element type that ZoneDirectorData stores at its
        /// field 3.
        /// </summary>
        [ProtoMember(6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ZoneDirectorSituationData[] Situations
        {
            get;
            set;
        }
    }
}
