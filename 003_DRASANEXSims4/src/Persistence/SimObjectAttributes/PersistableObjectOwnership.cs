/*
 * Lists owned objects as repeated ObjectPreference entries, the same tag-and-id pair type that
 * PersistableObjectPreferences uses.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;

    public class PersistableObjectOwnership : ProtoMessageBaseReduce<PersistableObjectOwnership>
    {
        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public ObjectPreference[] OwnedObject { get; set; }
        
    }
}
