/*
 * Protobuf message reporting one change to a collection. It carries the kind of change and the
 * required collection id. Household, object, object definition and sim ids are optional and each
 * defaults to 0 when absent.
 */
using DRASANEX.Sims4;
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.UI
{
    public class CollectibleItemUpdate : ProtoMessageBaseReduce<CollectibleItemUpdate>
    {
        [ProtoMember(1, ValueTypes.Enum, Kind=LabelKinds.Required)]
        public CollectibleItemUpdate.UpdateType Type { get; set; }

        [ProtoMember(2, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong CollectionId { get; set; }

        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong HouseholdId { get; set; }

        [ProtoMember(4, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ObjectId { get; set; }

        [ProtoMember(5, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ObjectDefId { get; set; }

        [ProtoMember(6, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SimId { get; set; }

        /// <summary>
        /// Sent as its integer value, so Add is 0, Remove 1 and Discovery 2; reordering or
        /// inserting members changes what existing senders and readers mean by each number.
        /// </summary>
        public enum UpdateType
        {
            Add,
            Remove,
            Discovery
        }
    }
}
