/*
 * Message pairing a Required unsigned 64-bit id at tag 1 with a Required unsigned 32-bit body type
 * at tag 2. PartDataListMessage repeats this message.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class PartData : ProtoMessageBaseReduce<PartData>
	{
		#region Id

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt64)]
		public ulong Id { get; set; }
		#endregion

		#region BodyType

		[ProtoMember(2, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt32)]
		public uint BodyType { get; set; }
		#endregion
	}
}
