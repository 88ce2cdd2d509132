/*
 * Declares a message whose only field is the required 64-bit ActiveSimId.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Sims
{
  public class UpdateClientActiveSim : ProtoMessageBaseReduce<UpdateClientActiveSim>
  {
    [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
    public ulong ActiveSimId { get; set; }
  }
}
