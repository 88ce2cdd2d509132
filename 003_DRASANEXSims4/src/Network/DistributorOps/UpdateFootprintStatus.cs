/*
 * Message with a Required ResourceKey at tag 1 and a Required enabled flag at tag 2, so each
 * update names one footprint key and sets its enabled state.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	#region ResourceKey
	using ResourceKey = DRASANEX.Sims4.Network.ResourceKeys.ResourceKey;
	#endregion


	public class UpdateFootprintStatus : ProtoMessageBaseReduce<UpdateFootprintStatus>
	{
		#region Key

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Message)]
		public ResourceKey Key { get; set; }
		#endregion

		#region Enabled

		[ProtoMember(2, Kind = LabelKinds.Required, ValueType = ValueTypes.Bool)]
		public bool Enabled { get; set; }
		#endregion
	}
}
