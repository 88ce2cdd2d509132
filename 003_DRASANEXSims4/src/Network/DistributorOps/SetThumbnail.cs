/*
 * Message with one Required ResourceKey at tag 1, aliased from the ResourceKeys namespace and
 * nested as a message.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	#region ResourceKey
	using ResourceKey = DRASANEX.Sims4.Network.ResourceKeys.ResourceKey;
	#endregion


	public class SetThumbnail : ProtoMessageBaseReduce<SetThumbnail>
	{
		#region Key

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Message)]
		public ResourceKey Key { get; set; }
		#endregion
	}
}
