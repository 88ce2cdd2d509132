/*
 * Gathers the event-tracking data into one protocol-buffer message. It holds repeated lists of
 * situation, objective, simoleon, time, interaction, relationship, tag, career and relative-start
 * records, a packed list of 64-bit travel values, and three single nested messages. Several lists
 * reuse EventData_EnumToAmount pairs, either directly or inside named wrappers, and the whole
 * object is nested as the Data field of PersistableEventDataTracker.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class EventDataObject : ProtoMessageBaseReduce<EventDataObject>
    {
        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_SituationData[] SituationData { get; set; }
        
        [ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_Objective_Data[] ObjectiveData { get; set; }
        
        /// <summary>
        /// SimoleonData and TimeData share the same pair type, so on the wire they are told apart
        /// only by their field numbers, 3 and 4.
        /// </summary>
        [ProtoMember(3, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_EnumToAmount[] SimoleonData { get; set; }
        
        [ProtoMember(4, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_EnumToAmount[] TimeData { get; set; }
        
        [ProtoMember(5, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_NamedData[] InteractionData { get; set; }
        
        [ProtoMember(6, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_RelationshipData[] RelationshipData { get; set; }
        
        /// <summary>
        /// Field number 7 is not declared; the packed flag writes all travel values in one
        /// length-delimited block instead of one tagged entry per value.
        /// </summary>
        [ProtoMember(8, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
        public ulong[] TravelData { get; set; }
        
        [ProtoMember(9, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_TagData[] TagData { get; set; }
        
        [ProtoMember(10, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_CareerData[] CareerData { get; set; }
        
        [ProtoMember(11, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_RelativeStartingData[] RelativeStartData { get; set; }
        
        [ProtoMember(12, ValueTypes.Message)]
        [DefaultValue(null)]
        public EventData_ClubBucksEarned ClubBucksData { get; set; }
        
        [ProtoMember(13, ValueTypes.Message)]
        [DefaultValue(null)]
        public EventData_TimeInClubGathering TimeInGatherings { get; set; }
        
        [ProtoMember(14, ValueTypes.Message)]
        [DefaultValue(null)]
        public EventData_EncouragedInteractions EncouragedInteractionsStarted { get; set; }
    }
}
