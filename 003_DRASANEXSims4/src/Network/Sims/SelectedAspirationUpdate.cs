/*
 * Declares a message that pairs one Sim id with a selected aspiration id; both are optional 64-bit
 * values defaulting to 0.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Sims
{
  public class SelectedAspirationUpdate : ProtoMessageBaseReduce<SelectedAspirationUpdate>
  {
    [ProtoMember(1, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong SimId { get; set; }

    [ProtoMember(2, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong AspirationSelected { get; set; }
  }
}
