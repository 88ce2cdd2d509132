/*
 * Carries one required unsigned 32-bit gender code in field 1.
 */
using System;
using DRASANEX.Sims4.S4Common;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetGender : ProtoMessageBaseReduce<SetGender>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Gender { get; set; }
	}
}
