/*
 * Carries one required unsigned index for an object definition state in field 1.
 */
using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetObjectDefStateIndex : ProtoMessageBaseReduce<SetObjectDefStateIndex>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint ObjectDefStateIndex { get; set; }
	}
}
