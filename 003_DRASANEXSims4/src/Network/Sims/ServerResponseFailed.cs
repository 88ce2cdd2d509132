/*
 * Declares a failure reply with a required handle and an optional reason code.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Sims
{
  public class ServerResponseFailed : ProtoMessageBaseReduce<ServerResponseFailed>
  {
    [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
    public uint Handle { get; set; }

    /// <summary>
    /// Reason is a plain uint and is not converted to the enum. The enum starts at 1, which makes
    /// CancelSuperinteraction 2 and SelectMixerInvalid 3.
    /// </summary>
    [ProtoMember(2, ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint Reason { get; set; }

    public enum ServerResponseFailedReason
    {
      SelectMixerinteraction = 1,
      CancelSuperinteraction,
      SelectMixerInvalid
    }
  }
}
