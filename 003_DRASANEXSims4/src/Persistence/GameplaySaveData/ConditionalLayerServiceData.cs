/*
 * Records, for each conditional layer, its hash and the ids of the objects belonging to it.
 * ConditionalLayerServiceData is simply a repeated list of these entries.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class ConditionalLayerInfo : ProtoMessageBaseReduce<ConditionalLayerInfo>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong LayerHash
        {
            get;
            set;
        }

        /// <summary>
        /// Packed, so all ids go into one length-delimited record of consecutive eight-byte values.
        /// For example, three ids take 24 payload bytes plus one tag and one length.
        /// </summary>
        [ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] ObjectIds
        {
            get;
            set;
        }
    }

    public class ConditionalLayerServiceData : ProtoMessageBaseReduce<ConditionalLayerServiceData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ConditionalLayerInfo[] LayerInfos
        {
            get;
            set;
        }
    }
}
