/*
 * Carries household collections as repeated CollectionData messages in field 1, so the array may
 * hold any number of entries.
 */
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Persistence.GameplaySaveData;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class InitializeCollection : ProtoMessageBaseReduce<InitializeCollection>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public CollectionData[] HouseholdCollections { get; set; }
	}
}
