/*
 * Declares the message that reports goal status for one Sim as four packed repeated fields: goal
 * ids, signed values, signed objectives and per-goal money flags.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Sims
{
  public class GoalsStatusUpdate : ProtoMessageBaseReduce<GoalsStatusUpdate>
  {
    [ProtoMember(1, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong SimId { get; set; }

    /// <summary>
    /// Nothing here forces the four arrays to have the same length, so any pairing by index is up
    /// to the code that fills and reads them.
    /// </summary>
    [ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
    public ulong[] GoalsUpdated { get; set; }

    /// <summary>
    /// Int64 uses plain varints, so a negative value such as -1 takes ten bytes on the wire.
    /// </summary>
    [ProtoMember(3, ValueTypes.Int64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
    public long[] GoalValues { get; set; }

    [ProtoMember(4, ValueTypes.Int64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
    public long[] GoalObjectives { get; set; }

    [ProtoMember(5, ValueTypes.Bool, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
    public bool[] GoalsThatAreMoney { get; set; }
  }
}
