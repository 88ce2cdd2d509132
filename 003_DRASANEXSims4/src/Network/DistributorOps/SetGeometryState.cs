/*
 * Message holding one Required unsigned 32-bit state name hash at tag 1. The hash is taken as
 * given, not computed here.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetGeometryState : ProtoMessageBaseReduce<SetGeometryState>
	{
		#region StateNameHash

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt32)]
		public uint StateNameHash { get; set; }
		#endregion
	}
}
