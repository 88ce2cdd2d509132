/*
 * VenueData stores a background situation id and a special event id as Fixed64 values. It also
 * holds an optional ZoneDirectorData at field 3, which carries its own nested director state.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class VenueData : ProtoMessageBaseReduce<VenueData>
    {
        [ProtoMember(1, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong BackgroundSituationId
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong SpecialEventId
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.Message)]
        [DefaultValue(null)]
        public ZoneDirectorData ZoneDirector
        {
            get;
            set;
        }
    }
}
