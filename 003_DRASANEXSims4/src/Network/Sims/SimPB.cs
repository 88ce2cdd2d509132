/*
 * Declares the selectable-Sim messages. SimPB holds one Sim's required id, optional instance info,
 * names, work and selection flags, a selector visual type and a career category, and
 * UpdateSelectableSims carries a list of them.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Sims
{
  public class SimPB : ProtoMessageBaseReduce<SimPB>
  {
    /// <summary>
    /// The visual type goes on the wire as its number, from Normal = 0 up to MissingActiveWork = 5.
    /// 0 is also the declared default of SelectorVisualType.
    /// </summary>
    public enum SimPBSelectorVisualType
    {
      Normal,
      Other,
      Baby,
      AtWork,
      LateForWork,
      MissingActiveWork
    }

    [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
    public ulong Id { get; set; }

    [ProtoMember(2, ValueTypes.Message)]
    [DefaultValue(null)]
    public DRASANEX.Sims4.S4Common.GameInstanceInfoPB InstanceInfo { get; set; }

    [ProtoMember(3, ValueTypes.String)]
    [DefaultValue(null)]
    public string Firstname { get; set; }

    [ProtoMember(4, ValueTypes.String)]
    [DefaultValue(null)]
    public string Lastname { get; set; }

    [ProtoMember(5, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool AtWork { get; set; }

    [ProtoMember(6, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool IsSelectable { get; set; }

    [ProtoMember(7, ValueTypes.Enum)]
    [DefaultValue(0)]
    public SimPB.SimPBSelectorVisualType SelectorVisualType { get; set; }

    [ProtoMember(8, ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint CareerCategory { get; set; }
  }
  public class UpdateSelectableSims : ProtoMessageBaseReduce<UpdateSelectableSims>
  {
    /// <summary>
    /// Sims has no initializer, so it is null until a list is assigned.
    /// </summary>
    [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public SimPB[] Sims { get; set; }
  }
}
