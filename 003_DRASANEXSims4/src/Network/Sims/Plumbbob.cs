/*
 * Declares a plumbbob state paired with a model key, and a message that carries a list of such
 * overrides.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Sims
{
  public class PlumbbobOverrideModelKey : ProtoMessageBaseReduce<PlumbbobOverrideModelKey>
  {
    /// <summary>
    /// State is required and is sent as its enum number, from PlayerActive = 0 through Ensemble =
    /// 5. Key is optional and defaults to 0.
    /// </summary>
    [ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
    public PlumbbobOverrideModelKey.PLUMBBOB_STATE State { get; set; }

    [ProtoMember(2, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong Key { get; set; }

    public enum PLUMBBOB_STATE
    {
      PlayerActive,
      Social,
      PlayerClubLeader,
      NpcClub,
      NpcClubLeader,
      Ensemble
    }
  }
  public class PlumbbobSetPlumbbobOverrideModelKey : ProtoMessageBaseReduce<PlumbbobSetPlumbbobOverrideModelKey>
  {
    /// <summary>
    /// Each override is written as its own field-1 message; the array is null until assigned.
    /// </summary>
    [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public PlumbbobOverrideModelKey[] Overrides { get; set; }
  }
}
