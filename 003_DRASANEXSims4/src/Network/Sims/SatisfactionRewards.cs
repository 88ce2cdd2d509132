/*
 * Declares a Sim's reward list. Each SatisfactionReward has a required id, a cost, affordable and
 * available flags and a reward type, and SatisfactionRewards groups them under a required Sim id.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Sims
{
  public class SatisfactionReward : ProtoMessageBaseReduce<SatisfactionReward>
  {
    [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
    public ulong RewardId { get; set; }

    /// <summary>
    /// Cost is an unsigned 32-bit value, so it cannot be negative and tops out at 4294967295.
    /// </summary>
    [ProtoMember(2, ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint Cost { get; set; }

    [ProtoMember(3, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool Affordable { get; set; }

    [ProtoMember(4, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool Available { get; set; }

    [ProtoMember(5, ValueTypes.Enum)]
    [DefaultValue(0)]
    public SatisfactionReward.REWARD_TYPE Type { get; set; }

    /// <summary>
    /// REWARD_TYPE runs from Money = 0 to Caspart = 4, so a Type left at its default reads as
    /// Money.
    /// </summary>
    public enum REWARD_TYPE
    {
      Money,
      Buff,
      Object,
      Trait,
      Caspart
    }
  }
  public class SatisfactionRewards : ProtoMessageBaseReduce<SatisfactionRewards>
  {
    [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
    public ulong SimId { get; set; }

    [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public SatisfactionReward[] Rewards { get; set; }
  }
}
