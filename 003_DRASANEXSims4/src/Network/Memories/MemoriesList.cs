/*
 * Associates a sim id, a household id and a favorites flag with a list of memory ids.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Memories
{
    public class MemoriesList : ProtoMessageBaseReduce<MemoriesList>
    {
        [ProtoMember(1, ValueTypes.UInt64), DefaultValue((ulong)0)]
        public ulong SimId { get; set; }

        [ProtoMember(2, ValueTypes.UInt64), DefaultValue((ulong)0)]
        public ulong HouseholdId { get; set; }

        [ProtoMember(3, ValueTypes.Bool), DefaultValue(false)]
        public bool IsFavorites { get; set; }

        /// <summary>
        /// Packed encoding writes all the ids as one length-delimited field of back-to-back varints
        /// instead of one tag per id. For example, three ids share a single tag and length prefix.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] MemoryIds { get; set; }
    }
}
