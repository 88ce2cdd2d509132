/*
 * Stores trait ids as one packed list of unsigned 64-bit values under field 1.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;

    public class PersistableTraitTracker : ProtoMessageBaseReduce<PersistableTraitTracker>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
        public ulong[] TraitIds { get; set; }
    }
}
