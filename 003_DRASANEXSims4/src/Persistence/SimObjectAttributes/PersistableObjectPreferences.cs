/*
 * Holds a repeated list of ObjectPreference tag-and-id pairs; ownership data reuses the same entry
 * type.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;

    public class PersistableObjectPreferences : ProtoMessageBaseReduce<PersistableObjectPreferences>
    {
        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public ObjectPreference[] Preferences { get; set; }
        
    }
}
