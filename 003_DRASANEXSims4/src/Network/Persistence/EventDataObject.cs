using System;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.Persistence;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	/// <summary>
	/// Field 7 is skipped; keep it unused so older data still decodes.
	/// </summary>
	public class EventDataObject : ProtoMessageBaseReduce<EventDataObject>
	{

	  [ProtoMember(1, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public EventData_SituationData[] SituationData { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public EventData_EnumToAmount[] ObjectiveData { get; set; }

	  [ProtoMember(3, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public EventData_EnumToAmount[] SimoleonData { get; set; }

	  [ProtoMember(4, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public EventData_EnumToAmount[] TimeData { get; set; }

	  [ProtoMember(5, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public EventData_NamedData[] InteractionData { get; set; }

	  [ProtoMember(6, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public EventData_RelationshipData[] RelationshipData { get; set; }
	  
	  /// <summary>
	  /// Unlike its neighbours this list holds bare packed ids, not messages.
	  /// </summary>
	  [ProtoMember(8, ValueType=ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
    public ulong[] TravelData { get; set; }

	  [ProtoMember(9, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public EventData_TagData[] TagData { get; set; }

	  [ProtoMember(10, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public EventData_CareerData[] CareerData { get; set; }

  }

  /// <summary>
  /// One named situation with a result entry for each outcome.
  /// </summary>
  public class EventData_SituationData:ProtoMessageBaseReduce<EventData_SituationData>
  {
	  [ProtoMember(1, ValueType=ValueTypes.String)]
	  [DefaultValue(null)]
    public string Name { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public EventData_SituationEnums[] Results { get; set;}
  }

  /// <summary>
  /// Quality amounts recorded for a single result enum.
  /// </summary>
  public class EventData_SituationEnums:ProtoMessageBaseReduce<EventData_SituationEnums>
  {
	  [ProtoMember(1, ValueType=ValueTypes.UInt32)]
	  [DefaultValue(0)]
    public uint ResultEnum { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public EventData_EnumToAmount[] EnumQuality { get; set; }
  }

  public class EventData_TagData:ProtoMessageBaseReduce<EventData_TagData>
  {
	  [ProtoMember(1, ValueType=ValueTypes.UInt32)]
	  [DefaultValue(0)]
    public uint TagEnum { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public EventData_EnumToAmount[] Enums { get; set; }
  }

  public class EventData_RelationshipData:ProtoMessageBaseReduce<EventData_RelationshipData>
  {
	  [ProtoMember(1, ValueType=ValueTypes.UInt32)]
	  [DefaultValue(0)]
    public uint RelationshipId { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public EventData_EnumToAmount[] Enums { get; set;}
  }

  public class EventData_CareerData:ProtoMessageBaseReduce<EventData_CareerData>
  {
	  [ProtoMember(1, ValueType=ValueTypes.String)]
	  [DefaultValue(null)]
    public string Name { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public ulong Time { get; set; }

	  [ProtoMember(3, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public ulong Money { get; set; }

  }

  public class EventData_NamedData:ProtoMessageBaseReduce<EventData_NamedData>
  {
	  [ProtoMember(1, ValueType=ValueTypes.String)]
	  [DefaultValue(null)]
    public string Name { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public EventData_EnumToAmount[] Enums { get; set;}
  }

  /// <summary>
  /// The leaf counter used by every event list. Amount is a signed Int64, so a negative value
  /// always encodes as a ten-byte varint.
  /// </summary>
  public class EventData_EnumToAmount:ProtoMessageBaseReduce<EventData_EnumToAmount>
  {
	  [ProtoMember(1, ValueType=ValueTypes.UInt32)]
	  [DefaultValue(0)]
    public uint Enum { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.Int64)]
	  [DefaultValue(0)]
    public long Amount { get; set; }
  }
}
