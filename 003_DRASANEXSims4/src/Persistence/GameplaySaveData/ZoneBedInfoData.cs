/*
 * Stores one zone's bed summary as a protocol buffer message: a bed count, flags for a double bed
 * and a kid bed, and a count of alternative sleeping spots, each under a fixed field number.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Persistence.GameplaySaveData;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class ZoneBedInfoData : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.GameplaySaveData.ZoneBedInfoData>
    {
        /// <summary>
        /// This is field 1 with the varint type, so a count of 3 encodes as the two bytes 08 03.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint NumBeds { get; set; }
        
        [ProtoMember(2, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool DoubleBedExist { get; set; }
        
        [ProtoMember(3, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool KidBedExist { get; set; }
        
        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint AlternativeSleepingSpots { get; set; }
    }
}
