/*
 * Message with a Required ResourceKey at tag 1 and an optional unsigned 32-bit variant id at tag
 * 2. The variant id defaults to 0, so a model can be named without one.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	#region ResourceKey
	using ResourceKey = DRASANEX.Sims4.Network.ResourceKeys.ResourceKey;
	#endregion


	public class SetModel : ProtoMessageBaseReduce<SetModel>
	{
		#region Key

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Message)]
		public ResourceKey Key { get; set; }
		#endregion

		#region VariantId

		[ProtoMember(2, ValueType = ValueTypes.UInt32)]
		[DefaultValue((uint)0)]
		public uint VariantId { get; set; }
		#endregion
	}
}
