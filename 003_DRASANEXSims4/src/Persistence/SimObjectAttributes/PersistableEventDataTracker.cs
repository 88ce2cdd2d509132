/*
 * Stores event-tracking progress as three packed lists of unsigned 64-bit ids, for completed
 * milestones, completed objectives and unlocked hidden aspiration tracks, plus the nested
 * EventDataObject with detailed counters.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class PersistableEventDataTracker : ProtoMessageBaseReduce<PersistableEventDataTracker>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
        public ulong[] MilestonesCompleted { get; set; }
        
        [ProtoMember(2, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
        public ulong[] ObjectivesCompleted { get; set; }
        
        [ProtoMember(3, ValueTypes.Message)]
        [DefaultValue(null)]
        public EventDataObject Data { get; set; }
        
        /// <summary>
        /// Packed, so all ids share one length-delimited entry.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
        public ulong[] UnlockedHiddenAspirationTracks { get; set; }
    }
}
