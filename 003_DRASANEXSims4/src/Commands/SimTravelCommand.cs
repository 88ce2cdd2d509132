/*
 * Protobuf command with two required fields: a destination zone id as an unsigned 64-bit varint
 * and a string holding the selected sims.
 */
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Commands
{
    public class SimTravelCommand : ProtoMessageBaseReduce<SimTravelCommand>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong DestZoneID { get; set; }

        [ProtoMember(2, ValueTypes.String, Kind=LabelKinds.Required)]
        public string SelectedSims { get; set; }
    }
}
