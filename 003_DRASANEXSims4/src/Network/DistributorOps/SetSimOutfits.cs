/*
 * Message with one Required OutfitList at tag 1. OutfitList is an alias for a type in the
 * Persistence.Outfits namespace and is nested here as a message.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	#region OutfitList
	using OutfitList = DRASANEX.Sims4.Persistence.Outfits.OutfitList;
	#endregion


	public class SetSimOutfits : ProtoMessageBaseReduce<SetSimOutfits>
	{
		#region Outfits

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Message)]
		public OutfitList Outfits { get; set; }
		#endregion
	}
}
