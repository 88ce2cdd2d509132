/*
 * Message with a Required unsigned 32-bit type at tag 1 and a packed repeated list of unsigned
 * 32-bit data values at tag 2.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetActorData : ProtoMessageBaseReduce<SetActorData>
	{
		#region Type

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt32)]
		public uint Type { get; set; }
		#endregion

		#region Data

		[ProtoMember(2, Kind = LabelKinds.Repeated, ValueType = ValueTypes.UInt32, PackMode = ProtoPackMode.Packed)]
		public uint[] Data { get; set; }
		#endregion
	}
}
