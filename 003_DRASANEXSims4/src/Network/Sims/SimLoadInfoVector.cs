/*
 * Declares a message that carries a repeated list of SimData records as field 1, each written as
 * its own entry.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Persistence.FileSerialization;
namespace DRASANEX.Sims4.Network.Sims
{
  public class SimLoadInfoVector : ProtoMessageBaseReduce<SimLoadInfoVector>
  {
    [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public DRASANEX.Sims4.Persistence.FileSerialization.SimData[] SimLoadInfoResponse { get; set; }
  }
}
