/*
 * Stores enabled permissions as one packed list of unsigned 64-bit ids under field 1.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;

    public class PersistableSimPermissions : ProtoMessageBaseReduce<PersistableSimPermissions>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
        public ulong[] EnabledPermissions { get; set; }
    }
}
