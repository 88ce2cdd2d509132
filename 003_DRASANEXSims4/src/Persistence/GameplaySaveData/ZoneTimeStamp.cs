/*
 * ZoneTimeStamp holds three time values as Fixed64 fields defaulting to 0: an expiry time and two
 * save times, one named for the sim info and one for the sim.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class ZoneTimeStamp : ProtoMessageBaseReduce<ZoneTimeStamp>
    {
        /// <summary>
        /// Fixed64 keeps each value at eight bytes; for values of 2^56 or more, this is shorter
        /// than the nine or ten bytes a varint would need.
        /// </summary>
        [ProtoMember(1, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong GameTimeExpire
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong TimeSimInfoWasSaved
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong TimeSimWasSaved
        {
            get;
            set;
        }
    }
}
